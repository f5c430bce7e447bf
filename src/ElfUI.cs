/*
 * The elves window: one elf at a time (ElfTable shows its model and select button, SkinMgr its
 * skins), browsed with the arrow buttons. cursorShowElfSkinId is the skin on show; an owned elf
 * opens on the skin it wears, a locked one on its first configured skin. Selecting runs with the
 * elf in the skin on show, when both are owned. A locked elf shows its price and the unlock button;
 * an owned one its level bars and the upgrade and one-key max level buttons, and the skin buy
 * button while the skin on show is not owned. The skill group shows the elf's skill, the skin
 * panel the bonuses of the skin on show, and the tips bubble says when the level is at its limit.
 */
using UnityEngine;

public class ElfUI : BaseUI
{
    [SerializeField]
    private ElfTable mElfTable;
    [SerializeField]
    private SkinMgr mSkinMgr;
    [SerializeField]
    private ElfProGroup m_levelGroup;
    [SerializeField]
    private ElfSkillGroup m_skillGroup;
    [SerializeField]
    private SkinMiniUI m_skinMiniUI;
    [SerializeField]
    private ElfTips m_tips;
    [SerializeField]
    private GameObject m_unlockBtn;
    [SerializeField]
    private UILabel m_priceLabel;
    [SerializeField]
    private GameObject m_upgradeBtn;
    [SerializeField]
    private GameObject m_maxLevelBtn;
    [SerializeField]
    private GameObject m_skinBuyBtn;

    /// <summary>
    /// The skin the window shows for the current elf.
    /// </summary>
    [HideInInspector]
    public int cursorShowElfSkinId;

    private int m_iElfIndex;

    public override void Open()
    {
        ShowElf(ElfMgr.IndexOf(ElfMgr.ElfData.selectedElfId), 0);
        base.Open();
    }

    /// <summary>
    /// Opens on the elf elfId showing skinId.
    /// </summary>
    public void Open(int elfId, int skinId)
    {
        ShowElf(ElfMgr.IndexOf(elfId), skinId);
        base.Open();
    }

    public override void UpdateUI()
    {
        ConfigElfInitData data = ConfigElfInitData.datas[m_iElfIndex];
        mElfTable.UpdateUI(data);
        mSkinMgr.UpdateUI(data);

        bool owned = ElfMgr.IsUnLock(data.ElfId);
        int lv = owned ? ElfMgr.GetLevel(data.ElfId) : 0;
        m_levelGroup.gameObject.SetActive(owned);
        if (owned)
        {
            m_levelGroup.SetValue(lv, lv + 1, lv.ToString(), lv, data.LevelLimit);
        }
        m_unlockBtn.SetActive(!owned);
        m_priceLabel.text = data.UnlockValue + ConfigItem.GetByKey(data.UnlockID).ItemName;
        m_upgradeBtn.SetActive(owned);
        m_maxLevelBtn.SetActive(owned && lv < data.LevelLimit);
        m_skinBuyBtn.SetActive(owned && !ElfMgr.IsUnLockSkin(data.ElfId, cursorShowElfSkinId));

        ConfigSkill skill = ConfigSkill.GetByKey(data.SpecialSkillId);
        m_skillGroup.SetValue(skill.IconId, skill.SkillName, skill.SkillDescribe);
        m_skinMiniUI.SetValue(cursorShowElfSkinId);
    }

    public void OnClickUnlock()
    {
        ElfMgr.BuyElf(ConfigElfInitData.datas[m_iElfIndex].ElfId, result => UpdateUI(), FlowReason.BuyElfFromElfUI);
    }

    public void OnClickUpgrade()
    {
        ConfigElfInitData data = ConfigElfInitData.datas[m_iElfIndex];
        if (ElfMgr.GetLevel(data.ElfId) >= data.LevelLimit)
        {
            m_tips.text = "已经是最高等级！";
            m_tips.Play();
        }
        ElfMgr.ElfLevelUp(data.ElfId, result => UpdateUI());
    }

    public void OnClickMaxLevel()
    {
        ElfMgr.ShowConfirmElfMaxLevel(ConfigElfInitData.datas[m_iElfIndex].ElfId, result => UpdateUI(), COMMERCIAL_BUY_SCENE.Elf_Page);
    }

    public void OnClickSkinBtnForId(int skinId)
    {
        cursorShowElfSkinId = skinId;
        UpdateUI();
    }

    /// <summary>
    /// A skin button of SkinMgr: each is named after its skin id.
    /// </summary>
    public void OnClickSkinBtn(GameObject btn)
    {
        OnClickSkinBtnForId(int.Parse(btn.name));
    }

    public void OnClickLeft()
    {
        int count = ConfigElfInitData.datas.Length;
        ShowElf((m_iElfIndex - 1 + count) % count, 0);
        UpdateUI();
    }

    public void OnClickRight()
    {
        ShowElf((m_iElfIndex + 1) % ConfigElfInitData.datas.Length, 0);
        UpdateUI();
    }

    public void OnClickSelect()
    {
        int elfId = ConfigElfInitData.datas[m_iElfIndex].ElfId;
        if (ElfMgr.IsUnLock(elfId) && ElfMgr.IsUnLockSkin(elfId, cursorShowElfSkinId))
        {
            ElfMgr.SelectElf(m_iElfIndex, cursorShowElfSkinId);
            UpdateUI();
        }
    }

    public void OnClickClose()
    {
        Close();
    }

    /// <summary>
    /// skinId 0 shows the skin the elf wears, or its first skin when it is locked.
    /// </summary>
    private void ShowElf(int index, int skinId)
    {
        m_iElfIndex = index;
        ConfigElfInitData data = ConfigElfInitData.datas[index];
        if (skinId == 0)
        {
            ElfData.ElfStatus status = ElfMgr.IsUnLock(data.ElfId) ? ElfMgr.GetElfStatus(data.ElfId) : null;
            if (status != null)
            {
                skinId = status.curSkin;
            }
            else if (data.Skin != null && data.Skin.Length > 0)
            {
                skinId = data.Skin[0];
            }
        }
        cursorShowElfSkinId = skinId;
    }
}
