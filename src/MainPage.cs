/*
 * The main page: the player's currencies, name and selected elf, the buttons that open the other
 * windows, the gift icons and the ad button. It refreshes whenever it opens.
 */
using UnityEngine;

public class MainPage : BaseUI
{
    [SerializeField]
    private UILabel m_beanLabel;
    [SerializeField]
    private UILabel m_diamondLabel;
    [SerializeField]
    private UILabel m_nameLabel;
    [SerializeField]
    private UILabel m_elfLabel;
    [SerializeField]
    private GameObject m_otherBtnRoot;
    [SerializeField]
    private GameObject m_giftRoot;
    [SerializeField]
    private UIGrid m_giftGrid;
    [SerializeField]
    private UIGrid m_giftHomeGrid;
    [SerializeField]
    private UIGrid m_giftFloatGrid;
    [SerializeField]
    private GameObject m_viewBtn;
    [SerializeField]
    private GameObject m_shopRedPoint;

    public override void UpdateUI()
    {
        m_beanLabel.text = GDM.GameData.BeanNum.ToString();
        m_diamondLabel.text = GDM.GameData.DiamondNum.ToString();
        m_nameLabel.text = UserInfoManager.s_Instance.NickName;
        ConfigElfInitData elf = ConfigElfInitData.GetByKey(ElfMgr.ElfData.selectedElfId);
        m_elfLabel.text = elf == null ? string.Empty : elf.ElfName;
    }

    /// <summary>
    /// Shows or hides the window buttons, as the home's dressing room does while it is open.
    /// </summary>
    public void ShowOtherBtn(bool show)
    {
        m_otherBtnRoot.SetActive(show);
    }

    public void ShowGift(bool show)
    {
        m_giftRoot.SetActive(show);
    }

    /// <summary>
    /// The video ad button goes away once today's ad prizes are all given.
    /// </summary>
    public void HideViewBtn()
    {
        m_viewBtn.SetActive(false);
    }

    /// <summary>
    /// The shop button's red dot: a bought privilege has today's reward waiting.
    /// </summary>
    public void SetShopRedPoint()
    {
        m_shopRedPoint.SetActive(true);
    }

    // A gift bought from the shop leaves its icon row; the rows close up.
    public void UpdateGiftPos()
    {
        m_giftGrid.Reposition();
    }

    public void UpdateGiftHomePos()
    {
        m_giftHomeGrid.Reposition();
    }

    public void UpdateGiftFloatPos()
    {
        m_giftFloatGrid.Reposition();
    }

    public void OnClickSetting()
    {
        UIMgr.Get<SettingUI>(UIPage.SettingUI).Open();
    }

    public void OnClickEmail()
    {
        UIMgr.Get<EmailUI>(UIPage.Email).Open();
    }

    public void OnClickRank()
    {
        UIMgr.Get<RankUI>(UIPage.RankUI).Open();
    }

    public void OnClickShop()
    {
        m_shopRedPoint.SetActive(false);
        UIMgr.Get<ShopUI>(UIPage.ShopPage).Open();
    }

    public void OnClickElf()
    {
        UIMgr.Get<ElfUI>(UIPage.ElfUI).Open();
    }

    public void OnClickFriend()
    {
        UIMgr.Get<FriendUI>(UIPage.Friend).Open();
    }

    public void OnClickTurnTable()
    {
        UIMgr.Get<TurnTableUIMgr>(UIPage.TurnTablePage).Open();
    }

    public void OnClickHome()
    {
        OnClickHomeBtn(HOME_SCENE_TYPE.LIVINGROOM);
    }

    public void OnClickHomeBtn(HOME_SCENE_TYPE type)
    {
        // Already in the home (the sleeping pet's move to the bedroom), only the room changes.
        bool open = UIMgr.IsPageActive(UIPage.HomeUI);
        HomeUI home = UIMgr.Get<HomeUI>(UIPage.HomeUI);
        if (!open)
        {
            home.Open();
        }
        home.GotoRoom(type);
    }
}
