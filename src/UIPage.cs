/// <summary>
/// Identifies each UI page and attaches its prefab path through a DescriptionAttribute, which can
/// only be read back by reflection on the enum field. Values are implicit, starting at MainPage 0
/// and rising by one per member up to OtherGamePage at 91. Inserting or reordering members
/// therefore shifts every later value. Several member names differ from the prefab file they point
/// to.
/// </summary>
public enum UIPage
{
   #region Normal
   /// <summary>
    /// 奔跑界面
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/MainPage")]
    MainPage,
    #region Demo
    /// <summary>
    /// WinWithModulePage is 1, and its prefab sits in the Demo subfolder, unlike DialogPage below.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Demo/WinWithModulePage")]
    WinWithModulePage,
    /// <summary>
    /// DialogPage is 2 and points at a prefab directly under Prefabs/UI, although it is inside the
    /// Demo region.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/DialogPage")]
    DialogPage,

    /// <summary>
    /// The path spells the file NGUI_Particle_Page, not NguiParticlePage.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Demo/NGUI_Particle_Page")]
    NguiParticlePage,
    #endregion

    /// <summary>
    /// HeroUI points to HeroPage and ElfUI to ElfPage, so member and file names differ.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/HeroPage")]
    HeroUI,

    [System.ComponentModel.Description("Prefabs/UI/ElfPage")]
    ElfUI,

    /// <summary>
    /// 商店界面
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Shop/ShopPage")]
    ShopPage,
    /// <summary>
    /// 排行榜界面
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Rank/RankUI")]
    RankUI,

    /// <summary>
    /// GameResult is 8 and maps to NewGameResultUI, not a file named GameResult.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/GameResult/NewGameResultUI")]
    GameResult,

    /// <summary>
    /// BaseInGameUI maps to BaseGamingUI in the GamePlay folder.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/GamePlay/BaseGamingUI")]
    BaseInGameUI,

    /// <summary>
    /// 复活界面
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Revive/ReviveUI")]
    ReviveUI,

    /// <summary>
    /// 签到
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/SignAward/SignAwardUI")]
    SignAwardUI,
    /// <summary>
    /// 邮箱
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/EmailUI/EmailUI")]
    Email,

    /// <summary>
    /// GainItemDialog is 13, and its folder and file share the same name.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/GainItemDialog/GainItemDialog")]
    GainItemDialog,

    /// <summary>
    /// 昵称修改对话框
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Rename/RenameDialog")]
    RenameDialog,

    /// <summary>
    /// 设置界面
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Setting/Setting")]
    SettingUI,

    /// <summary>
    /// WaitingPage (16) lives in a Waiting folder, while GuidePage and GuideNotAllow sit at the
    /// root.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Waiting/WaitingPage")]
    WaitingPage,

    [System.ComponentModel.Description("Prefabs/UI/GuidePage")]
    GuidePage,

    [System.ComponentModel.Description("Prefabs/UI/GuideNotAllow")]
    GuideNotAllow,

    // 第二天
    [System.ComponentModel.Description("Prefabs/UI/NextDay/NextDayPkgPage")]
    NextDayUI,

    // 时间礼包
    [System.ComponentModel.Description("Prefabs/UI/PackageDialog/PackageDialogPanel")]
    PackageDialog,

    /// <summary>
    /// PrewarUIMgr is 21 and maps to PrewarDialogPanel, so the member name does not match the file.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/PreWar/PrewarDialogPanel")]
    PrewarUIMgr,

    /// <summary>
    /// PokedexPage (22) and PokedexResultPage (23) share the Pokedex folder.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Pokedex/PokedexPage")]
    PokedexPage,

    [System.ComponentModel.Description("Prefabs/UI/Pokedex/PokedexResultPage")]
    PokedexResultPage,

    /// <summary>
    /// Next24PkgPage shares the NextDay folder with NextDayUI (19) and SecondDayUI (71).
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/NextDay/Next24PkgPage")]
    Next24PkgPage,

    /// <summary>
    /// UploadUserInfo (25) and ActivityRuleInfo (26) both use the Rank folder.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Rank/UploadUserInfo")]
    UploadUserInfo,

    [System.ComponentModel.Description("Prefabs/UI/Rank/ActivityRuleInfo")]
    ActivityRuleInfo,

    //好友
    [System.ComponentModel.Description("Prefabs/UI/Friend/Friend")]
    Friend,

    //第三方支付
    [System.ComponentModel.Description("Prefabs/UI/ThirdPayment/ThirdPaymentDialog")]
    ThirdPaymentDialog,

    //宠物界面
    [System.ComponentModel.Description("Prefabs/UI/Pet/PetGetPage")]
    PetGetPage,

    //月卡
    [System.ComponentModel.Description("Prefabs/UI/MonthCard/MonthCardPanel")]
    MonthCard,

    //活动
    [System.ComponentModel.Description("Prefabs/UI/Activity/ActivityUI")]
    Activity,

    // 币箱子UI
    [System.ComponentModel.Description("Prefabs/UI/Box/BoxUIPage")]
    BoxUIPage,

    /// <summary>
    /// DragonBoatPanel is 33.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/DragonBoat/DragonBoatPanel")]
    DragonBoatPanel,

    [System.ComponentModel.Description("Prefabs/UI/UnLockElf/UnLockElfPage")]
    UnLockElfPage,

    /// <summary>
    /// DiscountMiuSiPackage shares the PackageDialog folder with PackageDialog (20).
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/PackageDialog/DiscountMiuSiPackage")]
    DiscountMiuSiPackage,

    /// <summary>
    /// MoneyReviveUI shares the Revive folder with ReviveUI (10).
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Revive/MoneyReviveUI")]
    MoneyReviveUI,

    //新礼包
    [System.ComponentModel.Description("Prefabs/UI/NewPackageDialog/NewPackageDialogPanel")]
    NewPackageDialogPanel,

    //小妖试玩
    [System.ComponentModel.Description("Prefabs/UI/TrailElf/TrailElfPanel")]
    TrailElfPanel,

    /// <summary>
    /// Lottery (39) points at LotteryPanel, and LotteryPage (40) and LotteryAwardPopUp (41) follow
    /// in the same folder.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Lottery/LotteryPanel")]
    Lottery,

    [System.ComponentModel.Description("Prefabs/UI/Lottery/LotteryPage")]
    LotteryPage,

    [System.ComponentModel.Description("Prefabs/UI/Lottery/LotteryAwardPopUp")]
    LotteryAwardPopUp,

    /// <summary>
    /// GamePause is 42 and maps to GamePausePanel.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/GamePause/GamePausePanel")]
    GamePause,
    
    //最后一关面板
    [System.ComponentModel.Description("Prefabs/UI/MaxLevel/MaxLevelPanel")]
    MaxLevelPanel,

    /// <summary>
    /// NotEnoughDialogPage sits directly under Prefabs/UI.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/NotEnoughDialogPage")]
    NotEnoughDialogPage,

    /// <summary>
    /// TurnTablePage is 45.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/TurnTable/TurnTablePage")]
    TurnTablePage,

    /// <summary>
    /// Four rank rule and season pages, valued 46 to 49, all sit under the Rank folder.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Rank/ScoreRankRuleUI")]
    ScoreRankRuleUI,
    [System.ComponentModel.Description("Prefabs/UI/Rank/ScoreRankLastSeasonUI")]
    ScoreRankLastSeasonUI,
    [System.ComponentModel.Description("Prefabs/UI/Rank/RaceRankCurSeasonUI")]
    RaceRankCurSeasonUI,
    [System.ComponentModel.Description("Prefabs/UI/Rank/RaceRankRuleUI")]
    RaceRankRuleUI,

    /// 核心家园 //////////////////////////////////////////////////////////////
    [System.ComponentModel.Description("Prefabs/UI/Home/HomeUI")]
    HomeUI,

    /// <summary>
    /// HomeLevelUI is 51; the Home folder run goes from HomeUI (50) to HomeShopUI (53).
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Home/HomeLevelUI")]
    HomeLevelUI,

    [System.ComponentModel.Description("Prefabs/UI/Home/HomeLevelDetailUI")]
    HomeLevelDetailUI,

    [System.ComponentModel.Description("Prefabs/UI/Home/HomeShopUI")]
    HomeShopUI,

    /// 核心家园Gift /////////////////////////////////////////////////////
    [System.ComponentModel.Description("Prefabs/UI/Gift/PrivilegeGiftDialog")]
    PrivilegeGiftDialog,
    /// <summary>
    /// The Gift pages from PrivilegeGiftDialog (54) through GainPrivilegeDialog (61) share one
    /// folder.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Gift/RoleGiftDialog")]
    RoleGiftDialog,
    [System.ComponentModel.Description("Prefabs/UI/Gift/PropsGiftDialog")]
    PropsGiftDialog,
    [System.ComponentModel.Description("Prefabs/UI/Gift/DiamondPrivilegeGiftDialog")]
    DiamondPrivilegeGiftDialog,
    [System.ComponentModel.Description("Prefabs/UI/Gift/GoldPrivilegeGiftDialog")]
    GoldPrivilegeGiftDialog,
    [System.ComponentModel.Description("Prefabs/UI/Gift/DoubleGoldPrivilegeGiftDialog")]
    DoubleGoldPrivilegeGiftDialog,
    [System.ComponentModel.Description("Prefabs/UI/Gift/RevivePrivilegeGiftDialog")]
    RevivePrivilegeGiftDialog,
    /// <summary>
    /// GainPrivilegeDialog (61) ends the contiguous Gift run, and later Gift pages are interleaved
    /// with other pages.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Gift/GainPrivilegeDialog")]
    GainPrivilegeDialog,

    //解锁界面
    [System.ComponentModel.Description("Prefabs/UI/Home/HomeUnlockDecorateUI")]
    HomeUnlockDecorateUI,

    /// <summary>
    /// HomeBookUI is 63, after HomeUnlockDecorateUI at 62.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Home/HomeBookUI")]
    HomeBookUI,

    //小贴士
    [System.ComponentModel.Description("Prefabs/UI/Tips/TipsUI")]
    TipsUI,

    /// <summary>
    /// GorgeousnessHomeGift is 65, and its variant GorgeousnessHomeGift2 is 74.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Gift/GorgeousnessHomeGift")]
    GorgeousnessHomeGift,

    [System.ComponentModel.Description("Prefabs/UI/Home/HomeMultipleExpUI")]
    HomeMultipleExpUI,

    /// <summary>
    /// HomeDecorateMultipleExpUI is 67.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Home/HomeDecorateMultipleExpUI")]
    HomeDecorateMultipleExpUI,

    /// <summary>
    /// AdView is 68 and maps to ViewVideoCamera, a name unrelated to the member.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/ViewVideoCamera")]
    AdView,

    //观看视频广告提示
    [System.ComponentModel.Description("Prefabs/UI/ViewTips/ViewTipsPanel")]
    ViewTipsPanel,

    //全角色初始页面
    [System.ComponentModel.Description("Prefabs/UI/Gift/AllRoleGift")]
    AllRoleGift,

    //第二日Splash界面
    [System.ComponentModel.Description("Prefabs/UI/NextDay/SecondDayUI")]
    SecondDayUI,

    /// <summary>
    /// youxizhonggao is 72, and its member and file names match.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/youxizhonggao")]
    youxizhonggao,

    /// <summary>
    /// TelecomConfirmUI is 73 and sits at the Prefabs/UI root.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/TelecomConfirmUI")]
    TelecomConfirmUI,

    //振寒核心家园礼包
    [System.ComponentModel.Description("Prefabs/UI/Gift/GorgeousnessHomeGift2")]
    GorgeousnessHomeGift2,

    /// <summary>
    /// VIPPrivilegeGiftDialog is 75.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Gift/VIPPrivilegeGiftDialog")]
    VIPPrivilegeGiftDialog,

    [System.ComponentModel.Description("Prefabs/UI/Gift/EnjoyableGiftDialog")]
    EnjoyableGiftDialog,

    /// <summary>
    /// WelfareDialog is 77.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/WelfareDialog")]
    WelfareDialog,

    /// <summary>
    /// Login is 78 and maps to LoginDialog.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/LoginDialog")]
    Login,

    /// <summary>
    /// UserCenter is 79.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/UserCenter")]
    UserCenter,

    [System.ComponentModel.Description("Prefabs/UI/Gift/ExitGiftDialog")]
    ExitGiftDialog,

    /// <summary>
    /// SupremacyGiftDialog is 81.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Gift/SupremacyGiftDialog")]
    SupremacyGiftDialog,

    [System.ComponentModel.Description("Prefabs/UI/ScoreDialog")]
    ScoreDialog,

    /// <summary>
    /// NewCharacterPage is 83.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/NewCharacterPage")]
    NewCharacterPage,

    /// <summary>
    /// PetPage (84) shares the Pet folder with PetGetPage (29).
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Pet/PetPage")]
    PetPage,

    [System.ComponentModel.Description("Prefabs/UI/Gift/PetGiftDialog")]
    PetGiftDialog,

    [System.ComponentModel.Description("Prefabs/UI/Gift/RoleComboGiftDialog")]
    RoleComboGiftDialog,

    /// <summary>
    /// EnjoyThemePirateGiftDialog is 87.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/Gift/EnjoyThemePirateGiftDialog")]
    EnjoyThemePirateGiftDialog,//海贼王主题 套餐

    [System.ComponentModel.Description("Prefabs/UI/Gift/EnjoyThemeExerciseGiftDialog")]
    EnjoyThemeExerciseGiftDialog,//奔跑吧主题 套餐

    /// <summary>
    /// BuyTipDialog is 89.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/BuyTipDialog")]
    BuyTipDialog, //购买小提示框

    /// <summary>
    /// Announcement is 90 and maps to AnnouncementPanel.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/AnnouncementPanel")]
    Announcement, //公告界面

    /// <summary>
    /// OtherGamePage is 91, the last value, and members appended after it leave every existing
    /// value unchanged.
    /// </summary>
    [System.ComponentModel.Description("Prefabs/UI/OtherGamePage")]
    OtherGamePage, //其他游戏界面

   #endregion
}
