/*
 * The main page: the player's currencies, name and selected elf, the buttons that open the other
 * windows, the gift icons and the ad button. Its labels follow the save every frame, so a purchase,
 * a reward or a select shows at once.
 */
using UnityEngine;

public class MainPage : BaseUI
{
    /// <summary>
    /// The pack that the card flip sells (a ConfigProductInfo CostID).
    /// </summary>
    private const int LOTTERY_PRODUCT_ID = 1021;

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
    private GameObject m_giftIconTemplate;
    [SerializeField]
    private GameObject m_viewBtn;
    [SerializeField]
    private GameObject m_shopRedPoint;

    void Update()
    {
        UpdateLabels();
    }

    public override void UpdateUI()
    {
        UpdateLabels();
        UpdateGiftPos();
    }

    private void UpdateLabels()
    {
        m_beanLabel.text = GDM.GameData.BeanNum.ToString();
        m_diamondLabel.text = GDM.GameData.DiamondNum.ToString();
        m_nameLabel.text = UserInfoManager.s_Instance.NickName;
        ConfigElfInitData elf = ConfigElfInitData.GetByKey(ElfMgr.ElfData.selectedElfId);
        m_elfLabel.text = elf == null ? string.Empty : elf.ElfName;
        m_viewBtn.SetActive(ADShowManager.Instance != null && ADShowManager.Instance.IsShowMainVideo);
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

    /// <summary>
    /// The gift icons: one per served gift for the main page that is not restricted (a bought gift
    /// leaves its row and the rows close up); a tap opens the gift's window.
    /// </summary>
    public void UpdateGiftPos()
    {
        foreach (ConfigGift gift in GiftPopConfMgr.Instance.Gifts)
        {
            if (gift.HomeViewType != ((int)GameEnum.GiftPopPos.MainPage).ToString())
            {
                continue;
            }
            int giftId;
            int.TryParse(gift.GiftId, out giftId);
            Transform icon = m_giftGrid.transform.Find("Gift" + gift.GiftId);
            if (icon == null)
            {
                ConfigGift iconGift = gift;
                icon = NGUITools.AddChild(m_giftGrid.gameObject, m_giftIconTemplate).transform;
                icon.name = "Gift" + gift.GiftId;
                icon.GetComponent<UISprite>().spriteName = gift.GiftIcon;
                UIEventListener.Get(icon.gameObject).onClick = (go) => GiftUIMgr.OpenGift(iconGift, null, null);
            }
            icon.gameObject.SetActive(!ShopMgr.ShopData.IsPurchaseRestricted(giftId, GameEnum.PrivilegeIDType.Gift));
        }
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

    /// <summary>
    /// The back key asks to leave the game: the SDK shows its own exit page where the channel has
    /// one and answers OK once the player leaves; otherwise the game asks.
    /// </summary>
    public override void OnEscape()
    {
        HSDKManager.ShowExit(data =>
        {
            if (HSDKFlag.MSG_STATUS_OK.Equals(data[HSDKFlag.MSG_STATUS_KEY] as string))
            {
                Application.Quit();
                return;
            }
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenYesNo("确定要退出游戏吗？", "退出游戏", "退出", "取消", leave =>
            {
                if (leave)
                {
                    Application.Quit();
                }
            });
        });
    }

    /// <summary>
    /// The video button plays a rewarded video; watched to its end, it gives the day's next prize.
    /// </summary>
    public void OnClickViewBtn()
    {
        if (ADShowManager.Instance.IsShowMainVideo)
        {
            DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.Andorid_Video_Ad, (int)VIDEO_AD_EVENT_TYPE.Click_Main_Page_Video_Button);
            ADShowManager.Instance.ShowVideo(true);
        }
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

    /// <summary>
    /// Starts a run with the selected elf: its model runs in the runner, and the pre-game mode
    /// takes the round from the run-up to the start.
    /// </summary>
    public void OnClickStart()
    {
        CloseAndNoOpenPreWind();
        CharacterAnimModel kAnimModel = PlayerController.Instance.mCharacterAnimModel;
        int iElfId = ElfMgr.ElfData.selectedElfId;
        if (kAnimModel.mChacheModelGo != null && kAnimModel.mChacheModelGo.Config.ElfId != iElfId)
        {
            CharacterPreLoader.Instance.RecycleElfModel(kAnimModel.mChacheModelGo);
            kAnimModel.mChacheModelGo = null;
        }
        if (kAnimModel.mChacheModelGo == null)
        {
            kAnimModel.mChacheModelGo = CharacterPreLoader.Instance.CreatElfModel(iElfId, false, false, kAnimModel.transform);
        }
        ISingleton<GameControl>.Instance.ChangeMode(GAME_MODE_TYPE.PreGame, null);
    }

    public void OnClickMonthCard()
    {
        UIMgr.Get<MonthCardPanel>(UIPage.MonthCard).Open();
    }

    public void OnClickLottery()
    {
        CardPanelHandle lottery = UIMgr.Get<CardPanelHandle>(UIPage.Lottery);
        lottery.Open(null);
        // The free flip is one a day: the day it was taken is kept in the save (by the card's
        // flip), as the privileges keep the day of their daily claim.
        if (ShopPurchaseUtil.GetTime() == GDM.GameData.m_iLotteryDay)
        {
            CardPanelHandle.m_dRestFreeCount = 0;
        }
        lottery.SetBuyProduct(ConfigProductInfo.GetByKey(LOTTERY_PRODUCT_ID));
    }

    public void OnClickTask()
    {
        UIMgr.Get<ActivityUI>(UIPage.Activity).Open();
    }

    public void OnClickPet()
    {
        UIMgr.Get<PetPage>(UIPage.PetPage).Open();
    }

    public void OnClickPokedex()
    {
        UIMgr.Get<PokedexPage>(UIPage.PokedexPage).Open();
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
