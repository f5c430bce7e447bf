/*
 * Runs the wardrobe screen for the current character. It lists the ConfigDress entries for
 * RoleControl.RoleId, previews the one at m_selectIndex on the character model, and buys, wears or
 * removes it. InitDressList picks the starting dress, UpdateSelected fills the labels and swaps
 * the model, and UpdateUnlock sets the lock and buttons from inventory and the elf's worn dress.
 * The bottom bar, main-page buttons and gift icon are hidden on enable and restored in
 * ReturnHandler, which also puts back the model of the dress actually worn.
 */
using UnityEngine;
using System.Collections.Generic;

public class HomeDressingroomUI : HomeRoomUIBase
{
    [SerializeField]
    private GameObject m_lockIcon;

    [SerializeField]
    private UILabel m_nameLabel;

    [SerializeField]
    private UILabel m_skillLabel;

    [SerializeField]
    private UILabel m_expLabel;

    [SerializeField]
    private UISprite m_priceIcon;

    [SerializeField]
    private UILabel m_priceLabel;

    [SerializeField]
    private GameObject m_leftArrowBtn;

    [SerializeField]
    private GameObject m_rightArrowBtn;

    [SerializeField]
    private GameObject m_buyBtn;

    [SerializeField]
    private GameObject m_dressOnBtn;

    [SerializeField]
    private GameObject m_dressOffBtn;

    [SerializeField]
    private GameObject m_returnBtn;

    private List<ConfigDress> m_dressList = new List<ConfigDress>();
    private int m_selectIndex;

    private int FashionableDress_Number;

    private void Awake()
    {
        UIEventListener.Get(m_leftArrowBtn).onClick = LeftHandler;
        UIEventListener.Get(m_rightArrowBtn).onClick = RightHandler;
        UIEventListener.Get(m_buyBtn).onClick = BuyHandler;
        UIEventListener.Get(m_dressOnBtn).onClick = DressHandler;
        UIEventListener.Get(m_dressOffBtn).onClick = UndressHandler;
        UIEventListener.Get(m_returnBtn).onClick = ReturnHandler;

        // Pulses the exp badge between 1x and 1.1x local scale every 0.5 s, looping; it is set up
        // once in Awake.
        iTween.ScaleTo(m_expLabel.transform.parent.gameObject, iTween.Hash("scale", Vector3.one * 1.1f, "time", 0.5f, "islocal", true, "looptype", iTween.LoopType.pingPong));
    }

    protected override void DoOnEnable()
    {
        base.DoOnEnable();

        UIMgr.Get<HomeUI>(UIPage.HomeUI).ShowBottom(false);
        UIMgr.Instance.MainPage.ShowOtherBtn(false);
        UIMgr.Instance.MainPage.ShowGift(false);

        InitDressList();
    }

    private void InitDressList()
    {
        m_dressList.Clear();
        for (int i = 0; i < ConfigDress.datas.Length; i++)
        {
            if (ConfigDress.datas[i].RoleId == RoleControl.RoleId)
            {
                m_dressList.Add(ConfigDress.datas[i]);
            }
        }

        // Starts on the dress the elf wears; with none worn (id 0 or less) the first owned dress
        // is used, and index 0 otherwise. UpdateSelected needs at least one dress for this role.
        m_selectIndex = 0;
        int dressId = ElfMgr.GetElfStatus(RoleControl.RoleId).dressId;
        for (int i = 0; i < m_dressList.Count; i++)
        {
            if (dressId > 0)
            {
                if (m_dressList[i].DressId == dressId)
                {
                    m_selectIndex = i;
                    break;
                }
            }
            else
            {
                if (PlayerItemManager.getItemNumById(m_dressList[i].DressId) > 0)
                {
                    m_selectIndex = i;
                    break;
                }
            }
        }

        m_leftArrowBtn.SetActive(m_dressList.Count > 1);
        m_rightArrowBtn.SetActive(m_dressList.Count > 1);

        UpdateSelected();
    }

    private void UpdateSelected()
    {
        ConfigDress selectedDress = m_dressList[m_selectIndex];

        // The exp badge shows only for dresses with HomeExp that the player does not own yet,
        // since BuyHandler grants that exp on purchase.
        m_expLabel.transform.parent.gameObject.SetActive(selectedDress.HomeExp > 0 && PlayerItemManager.getItemNumById( selectedDress.DressId) ==0);
        m_expLabel.text = "+" + selectedDress.HomeExp;

        ConfigItem item = ConfigItem.GetByKey(selectedDress.DressId);
        if (item != null)
        {
            m_nameLabel.text = item.ItemName;
        }

        ConfigSkill skill = ConfigSkill.GetByKey(selectedDress.SpecialSkill);
        if (skill != null)
        {
            m_skillLabel.text = skill.SkillDescribe;
        }

        AtlasManager.s_Instance.SetNewItemIconById(selectedDress.PriceId, m_priceIcon, true);
        m_priceLabel.text = selectedDress.Price.ToString();

        // Previews the shown dress on the model even when unowned; ReturnHandler puts back the
        // model of the dress the elf wears.
        RoleControl.ChangeDress(selectedDress.ModelPath);

        UpdateUnlock();
    }

    private void UpdateUnlock()
    {
        ConfigDress selectedDress = m_dressList[m_selectIndex];
        // An unowned dress shows only the lock and Buy; an owned one shows Wear if it is not worn
        // and Take off if it is.
        bool hasDress = PlayerItemManager.getItemNumById(selectedDress.DressId) > 0;
        m_lockIcon.SetActive(!hasDress);
        m_buyBtn.SetActive(!hasDress);
        m_dressOnBtn.SetActive(hasDress && ElfMgr.GetElfStatus(RoleControl.RoleId).dressId != selectedDress.DressId);
        m_dressOffBtn.SetActive(hasDress && ElfMgr.GetElfStatus(RoleControl.RoleId).dressId == selectedDress.DressId);
    }

    private void LeftHandler(GameObject go)
    {
        m_selectIndex--;
        // Wraps from index 0 to the last dress.
        if (m_selectIndex < 0)
        {
            m_selectIndex = m_dressList.Count - 1;
        }

        UpdateSelected();
    }

    private void RightHandler(GameObject go)
    {
        m_selectIndex++;
        // Wraps from the last dress back to 0.
        if (m_selectIndex >= m_dressList.Count)
        {
            m_selectIndex = 0;
        }

        UpdateSelected();
    }

    private void BuyHandler(GameObject go)
    {
        ConfigDress selectedDress = m_dressList[m_selectIndex];

        // On a successful spend: grants HomeExp, adds the dress, wears it, and counts one toward
        // the daily fashion quest. The model already shows it from UpdateSelected, so no
        // ChangeDress is needed.
        PlayerItemManager.MinusItem(selectedDress.PriceId, selectedDress.Price, true, true, FlowReason.HomeShop, (succeed) =>
        {
            if (succeed)
            {
                HomeDataMgr.instance.AddHomeExp(selectedDress.HomeExp);
                PlayerItemManager.AddItem(selectedDress.DressId, 1, FlowReason.HomeDress);
                ElfMgr.DressOn(RoleControl.RoleId,selectedDress.DressId);
                FashionableDress_Number++;
                //更新每日任务进度
                DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_FashionableDress_Number, 1);
                UpdateUnlock();
            }
        }
        , COMMERCIAL_BUY_SCENE.Home_Shop_Not_Enouth);
    }

    private void DressHandler(GameObject go)
    {
        ConfigDress selectedDress = m_dressList[m_selectIndex];
        // Records the dress as worn and switches the model to it.
        ElfMgr.DressOn(RoleControl.RoleId,selectedDress.DressId);
        RoleControl.ChangeDress(selectedDress.ModelPath);
        UpdateUnlock();
    }

    private void UndressHandler(GameObject go)
    {
        ElfMgr.DressOff(RoleControl.RoleId);
        // After DressOff, the model is reloaded from the path ElfMgr now reports for the elf.
        RoleControl.ChangeDress(ElfMgr.GetElfModelPath(RoleControl.RoleId));
        UpdateUnlock();
    }

    private void ReturnHandler(GameObject go)
    {
        UIMgr.Get<HomeUI>(UIPage.HomeUI).ShowBottom(true);
        UIMgr.Instance.MainPage.ShowOtherBtn(true);
        UIMgr.Instance.MainPage.ShowGift(true);
        UIMgr.Get<HomeUI>(UIPage.HomeUI).GotoLastRoom();
        // Runs after returning to the previous room, resetting the model to the worn dress and
        // dropping any unbought preview.
        RoleControl.ChangeDress(ElfMgr.GetElfModelPath(RoleControl.RoleId));
    }
}
