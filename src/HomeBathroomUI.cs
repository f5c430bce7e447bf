/*
 * The bathroom screen. Its soap bubbles (HomeBathroomBubble, wired on the prefab) sit on the pet;
 * the pet's shake (HomeRoleController's "Shake") washes off every bubble still on it, and a wash
 * that took bubbles off leaves the pet clean.
 */
using UnityEngine;

public class HomeBathroomUI : HomeRoomUIBase
{
    [SerializeField]
    private HomeBathroomBubble[] m_bubbles;

    public void ShakeToWashBubble()
    {
        if (m_bubbles == null)
        {
            return;
        }
        bool washed = false;
        for (int i = 0; i < m_bubbles.Length; i++)
        {
            HomeBathroomBubble bubble = m_bubbles[i];
            if (bubble != null && bubble.Bubble != null)
            {
                Destroy(bubble.Bubble);
                bubble.Bubble = null;
                bubble.m_washingFlag = false;
                washed = true;
            }
        }
        if (washed && RoleControl != null)
        {
            int roleId = RoleControl.RoleId;
            int clean = HomeDataMgr.instance.GetRoleData(roleId).Values[(int)HOME_ROLE_VALUE_TYPE.CLEAN];
            HomeDataMgr.instance.ChangeRoleValue(roleId, HOME_ROLE_VALUE_TYPE.CLEAN, HomeDataMgr.MAX_ROLE_VALUE - clean);
        }
    }
}
