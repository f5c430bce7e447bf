/*
 * The home pet's state icon: shows the sprite (HOME_ROLE_State_iconName) of the pet's most
 * pressing state: asleep, needs the toilet, hungry, sleepy, unhappy, else happy. isSleep keeps the
 * sleep icon up while the pet sleeps; the pet's wake-up clears it.
 */
using UnityEngine;

public class UIRoleIcon : MonoBehaviour
{
    public static bool isSleep;

    [SerializeField]
    private UISprite m_icon;

    private void Update()
    {
        if (m_icon == null || ElfMgr.ElfData == null)
        {
            return;
        }
        HomeRoleData role = HomeDataMgr.instance.GetRoleData(ElfMgr.ElfData.selectedElfId);
        m_icon.spriteName = GetIconName(role).ToString();
    }

    private static HOME_ROLE_State_iconName GetIconName(HomeRoleData role)
    {
        if (isSleep || role.Sleeping)
            return HOME_ROLE_State_iconName.shuijiao;
        if (role.Values[(int)HOME_ROLE_VALUE_TYPE.COMFORT] < HomeDataMgr.NEED_ROLE_VALUE)
            return HOME_ROLE_State_iconName.wc;
        if (role.Values[(int)HOME_ROLE_VALUE_TYPE.FULL] < HomeDataMgr.NEED_ROLE_VALUE)
            return HOME_ROLE_State_iconName.e;
        if (role.Values[(int)HOME_ROLE_VALUE_TYPE.SLEEP] < HomeDataMgr.NEED_ROLE_VALUE)
            return HOME_ROLE_State_iconName.kun;
        if (role.Values[(int)HOME_ROLE_VALUE_TYPE.HAPPY] < HomeDataMgr.NEED_ROLE_VALUE)
            return HOME_ROLE_State_iconName.shengqi;
        return HOME_ROLE_State_iconName.kaixin;
    }
}
