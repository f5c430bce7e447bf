/*
 * Shows an elf model wearing a given skin, along with the skin's name, and offers a go-to action
 * for one particular elf and skin pair. The model comes from CharacterPreLoader and is returned on
 * each new OpenElf and on Close, so the page holds at most one model.
 */
using UnityEngine;

public class UnLockElfUI : BaseUI
{
    [SerializeField]
    private Transform mElfContainer;
    [SerializeField]
    private UILabel mElfName;

    private CharacterModelController m_kElfModel;

    private int m_iElfId;
    private int m_iSkinId;

    public void OpenElf(int elfId, int skinId)
    {
        Open();

        // The previous model is recycled first; the new one is placed in mElfContainer, rotated
        // 180 degrees about y.
        clearModel();
        m_kElfModel = CharacterPreLoader.Instance.CreatElfModel(elfId, true, false, mElfContainer, Vector3.zero, Quaternion.Euler(new Vector3(0, -180, 0)), Vector3.one);
        SkinMgr.SetSkin(m_kElfModel.gameObject, elfId, skinId);

        ConfigElfSkin skinConfig = ConfigElfSkin.GetByKey(skinId);
        if (null != skinConfig)
        {
            mElfName.text = skinConfig.SkinName;
        }

        m_iElfId = elfId;
        m_iSkinId = skinId;
    }

    public void OnClickGo()
    {
        //龙舟活动跳转
        if (m_iElfId == 33005 && m_iSkinId == 330052)
        {
            if (ElfMgr.IsUnLock(m_iElfId))
            {
                Close();
                UIMgr.Get<ElfUI>(UIPage.ElfUI).Open(m_iElfId, m_iSkinId);
            }else
            {
                PackageInterface.OpenByElfId(m_iElfId, (obj) =>
                {
                    Close();
                }, CLICK_SOURCE.DragonBoatActivity);
            }
            
        }
    }

    public override void Close()
    {
        clearModel();
        base.Close();
    }

    private void clearModel()
    {
        if (m_kElfModel != null)
        {
            CharacterPreLoader.Instance.RecycleElfModel(m_kElfModel);
            m_kElfModel = null;
        }
    }

    public override void UpdateUI()
    {

    }
}
