/*
 * The pets window: one pet at a time, browsed with the arrow buttons, with its name, level, skill
 * and bonuses. A locked pet shows its price and the unlock button; an owned one the upgrade and
 * one-key max level buttons below its top level, and the select button unless it is the pet the
 * runner takes along. PetManager.PetOperation only charges; the level writes are done here.
 */
using UnityEngine;

/// <summary>
/// Keeps one position, m_iPetIndex, into ConfigPet.datas: Open sets it to the current pet and the
/// arrow buttons step it around the list. Each redraw reads the pet again through ShownPet, so
/// UpdateUI always shows PetManager's present data. Every button ends in UpdateUI, either directly
/// or from a PetManager callback. Level changes go through SetLevel, which writes the save before
/// it refreshes the pet data and redraws.
/// </summary>
public class PetPage : BaseUI
{
    [SerializeField]
    private UILabel m_nameLabel;
    [SerializeField]
    private UILabel m_levelLabel;
    [SerializeField]
    private UISprite m_skillIcon;
    [SerializeField]
    private UILabel m_skillNameLabel;
    [SerializeField]
    private UILabel m_skillDescLabel;
    [SerializeField]
    private PetSkillDataDisplay m_beanDisplay;
    [SerializeField]
    private PetSkillDataDisplay m_pointDisplay;
    [SerializeField]
    private GameObject m_unlockBtn;
    [SerializeField]
    private UILabel m_priceLabel;
    [SerializeField]
    private GameObject m_upgradeBtn;
    [SerializeField]
    private UILabel m_upgradePriceLabel;
    [SerializeField]
    private GameObject m_maxLevelBtn;
    [SerializeField]
    private GameObject m_selectBtn;
    [SerializeField]
    private GameObject m_selectLight;

    private int m_iPetIndex;

    public override void Open()
    {
        m_iPetIndex = 0;
        // The loop does not break, so with repeated ids the last match wins; with no match the
        // index stays 0.
        for (int i = 0; i < ConfigPet.datas.Length; i++)
        {
            if (ConfigPet.datas[i].PetId == PetManager.Instance.CurrentPetId)
            {
                m_iPetIndex = i;
            }
        }
        base.Open();
    }

    private PetData ShownPet
    {
        // A fresh AssignPetData call on each read, so one handler can get more than one PetData
        // object.
        get { return PetManager.Instance.AssignPetData(ConfigPet.datas[m_iPetIndex].PetId); }
    }

    public override void UpdateUI()
    {
        PetData pd = ShownPet;
        bool owned = pd.PetState != PetState.Lock;
        // Only the Unlock state can upgrade, so an owned pet in any other state shows no upgrade
        // buttons and its next-level percentages read 0.
        bool canUpgrade = pd.PetState == PetState.Unlock;
        m_nameLabel.text = pd.PetName;
        m_levelLabel.text = pd.PetLv.ToString();
        m_skillIcon.spriteName = pd.SkillIcon;
        m_skillNameLabel.text = pd.SkillName;
        m_skillDescLabel.text = pd.SkillDesc;
        m_beanDisplay.SetData("赛尔豆", pd.BeanPercent, canUpgrade ? pd.NextBeanPercent : 0);
        m_pointDisplay.SetData("分数", pd.PointPercent, canUpgrade ? pd.NextPointPercent : 0);

        m_unlockBtn.SetActive(!owned);
        ConfigItem price = ConfigItem.GetByKey(pd.Pet.UnlockID);
        m_priceLabel.text = pd.Pet.UnlockValue + (price == null ? string.Empty : price.ItemName);
        m_upgradeBtn.SetActive(canUpgrade);
        m_maxLevelBtn.SetActive(canUpgrade);
        if (canUpgrade)
        {
            m_upgradePriceLabel.text = pd.NextSkillLvData.CostValue + ConfigItem.GetByKey(pd.NextSkillLvData.CostId).ItemName;
        }
        // The current pet counts as selected only in PetSystemState.Pet; in any other system state
        // it shows the select button.
        bool selected = owned && PetManager.Instance.PetSystemState == PetSystemState.Pet && PetManager.Instance.CurrentPetId == pd.Pet.PetId;
        m_selectBtn.SetActive(owned && !selected);
        m_selectLight.SetActive(selected);
    }

    public void OnClickLeft()
    {
        // Adding Length keeps the dividend non-negative, because C# % keeps the sign: with 5 pets,
        // index 0 goes to (0 - 1 + 5) % 5 = 4.
        m_iPetIndex = (m_iPetIndex - 1 + ConfigPet.datas.Length) % ConfigPet.datas.Length;
        UpdateUI();
    }

    public void OnClickRight()
    {
        m_iPetIndex = (m_iPetIndex + 1) % ConfigPet.datas.Length;
        UpdateUI();
    }

    public void OnClickUnlock()
    {
        // Taken before the asynchronous call, so the unlock goes to the pet shown at click time
        // even if the arrows move on.
        int petId = ShownPet.Pet.PetId;
        PetManager.PetOperation(ShownPet, PetOpeationType.Unlock, result =>
        {
            PetManager.Instance.UnLockPet(petId, pd => UpdateUI());
        });
    }

    public void OnClickUpgrade()
    {
        PetData pd = ShownPet;
        // The new level is worked out from pd as it was at click time: level 3 becomes 4.
        PetManager.PetOperation(pd, PetOpeationType.Upgrade, result => SetLevel(pd, pd.PetLv + 1));
    }

    public void OnClickMaxLevel()
    {
        PetData pd = ShownPet;
        PetManager.PetOperation(pd, PetOpeationType.UpgradeMax, result =>
        {
            if (result)
            {
                SetLevel(pd, pd.MaxLv);
            }
            else
            {
                UpdateUI();
            }
        });
    }

    public void OnClickSelect()
    {
        PetManager.Instance.CurrentPetId = ShownPet.Pet.PetId;
        HomeSceneMgr.instance.InitPet(!UIMgr.IsPageActive(UIPage.HomeUI));
        UpdateUI();
    }

    public void OnClickClose()
    {
        Close();
    }

    private void SetLevel(PetData pd, int lv)
    {
        // The indexer adds the pet's key or overwrites it.
        GDM.PetSaveData.m_OwnPetLevel[pd.Pet.PetId] = lv;
        GDM.PetSaveData.Save();
        // Reloads pd from the new level so that UpdateUI shows it.
        pd.UpdateData();
        UpdateUI();
    }
}
