public enum FlowReason
{
    /// <summary>
    /// UnKnow is 0, so a reason that was never set reads as UnKnow. Values 5 to 8 are unused.
    /// </summary>
    UnKnow = 0,

    /// <summary>
    /// 赛尔豆  跑动 +
    /// </summary>
    EndlessGetSeerBean = 1,

    /// <summary>
    /// 赛尔豆  签到 +
    /// </summary>
    SignAward = 2,

    /// <summary>
    /// 碎片 -
    /// </summary>
    PokePieceChange = 3,

    /// <summary>
    /// 赛尔豆  好友激活 +
    /// </summary>
    FriendReward = 4,


    /// <summary>
    /// 邮件获得 +
    /// </summary>
    EmailReceive = 9,

    /// <summary>
    /// 完成任务 +
    /// </summary>
    FinishTask = 10,

    /// <summary>
    /// 完成成就 +
    /// </summary>
    FinishAchievement = 11,

    /// <summary>
    /// 购买Buff可以获得钻石 +
    /// </summary>
    BuyProp = 12,

    /// <summary>
    /// 购买复活时消耗水晶  -
    /// </summary>
    Resurrection = 13,

    /// <summary>
    /// 升级小怪兽 -
    /// </summary>
    UpgradeRole = 14,

    /// <summary>
    /// 升级技能 -
    /// </summary>
    UpgradeWeapons = 15,

    /// <summary>
    /// 用赛尔豆购买小怪兽  -
    /// </summary>
    BuyCharacter = 16,

    /// <summary>
    /// 用赛尔豆购买武器  -
    /// </summary>
    BuyGuns = 17,

    /// <summary>
    ///   刷新任务 水晶-
    /// </summary>
    RefreshTask = 18,

    /// <summary>
    /// 单局消耗水晶复活 +
    /// </summary>
    Revive = 19,

    /// <summary>
    /// 开局道具购买 -
    /// </summary>
    BuyPreWarProp = 20,

    //奖励兑换码
    CDKeyGainItem = 21,
    //试玩
    TryPlayRole = 22,
    //排位赛奖励
    BossAward = 23,
    //锦标赛
    Championship = 24,
    /// <summary>
    /// 购买精灵皮肤 -
    /// </summary>
    BuyElfSkin = 25,
    /// <summary>
    /// 战机点导弹购买 -
    /// </summary>
    BuyMissile = 26,
    /// <summary>
    ///  复活点购买复活石令 -
    /// </summary>
    BuyReviveGem = 27,
    /// <summary>
    /// 升级宠物 -
    /// </summary>
    UpgradePets = 28,
    /// <summary>
    /// 商店购买商品
    /// </summary>
    ShopBuy = 29,
    /// <summary>
    /// RMB购买监控
    /// </summary>
    RMBBuy = 30,
    /// <summary>
    /// 看视频广告获取奖励
    /// </summary>
    WatchingMovieAd = 31,
    /// <summary>
    /// 恢复已经购买的商业品
    /// </summary>
    RestoreBoughted = 32,
    /// <summary>
    /// 使用翻牌奖励
    /// </summary>
    UseMysteryCard = 33,
    /// <summary>
    /// 精灵界面购买精灵
    /// </summary>
    BuyElfFromElfUI = 34,
    /// <summary>
    /// 复活界面购买复活石
    /// </summary>
    BuyReviveGemFromReviveUI = 35,
    /// <summary>
    /// 很穷购买金币用钻石
    /// </summary>
    BuyGoldWithNotEnough = 36,
    /// <summary>
    /// 很穷购买钻石用Veli
    /// </summary>
    BuyDiamondWithNotEnough = 37,
    /// <summary>
    /// 购买满级的精灵直接用钻石购买Veli
    /// </summary>
    BuyElfMaxLevel = 38,
    /// <summary>
    /// 购买宠物
    /// </summary>
    BuyPet = 39,
    /// <summary>
    /// 来自于轮播图的newbie礼包
    /// </summary>
    BuyFromCarsouleNormalPackage = 40,
    /// <summary>
    /// 来自于push的礼包
    /// </summary>
    BuyFromPushNormalPackage = 41,
    /// <summary>
    /// 来自于商店的礼包
    /// </summary>
    BuyFromShopUI = 42,
    /// <summary>
    /// 来自于轮播的character礼包
    /// </summary>
    BuyElfFromCarsouleCharacterPackage = 43,
    /// <summary>
    /// 来自于push的礼包
    /// </summary>
    BuyElfFromPushCharacterPackage = 44,
    /// <summary>
    /// 来自于游戏结算能力
    /// </summary>
    BuyElfFromGameResultAbility = 45,
    /// <summary>
    /// 购买月卡礼包
    /// </summary>
    BuyMonthCard = 46,
    /// <summary>
    /// 月卡礼包每日领取
    /// </summary>
    DailyMonthCardPrize = 47,
    /// <summary>
    /// 跳过征集令
    /// </summary>
    SkipCollectLetter = 48,
    /// <summary>
    /// 开宝箱
    /// </summary>
    OpenBox = 49,
    /// <summary>
    /// 付费看小米商店广告
    /// </summary>
    XiaoMiVideoAd = 50,
    /// <summary>
    /// 划龙舟
    /// </summary>
    DragonBoat = 51,
    /// <summary>
    /// 填充所有碎片
    /// </summary>
    FillAllPiece = 52,
    /// <summary>
    /// 使用游戏内的道具
    /// </summary>
    UseInGameProp = 53,
    /// <summary>
    /// 来自于划龙舟的character礼包
    /// </summary>
    BuyElfFromDragonBoatCharacterPackage = 54,

    /// <summary>
    /// 拆开宠物扭蛋一次
    /// </summary>
    Lottery = 55,

    /// <summary>
    /// 星星转动一次
    /// </summary>
    TurnTable = 56,
    /// <summary>
    /// 在家园界面购买商品
    /// </summary>
    HomeShop = 57,
    /// <summary>
    /// 家园界面升级零件
    /// </summary>
    HomeUpgrade = 58,
    /// <summary>
    /// 家园界面换装
    /// </summary>
    HomeDress = 59,
    /// <summary>
    /// 家园界面装饰
    /// </summary>
    HomeDecorate = 60,
    /// <summary>
    /// 家园界面消费水晶解锁装饰
    /// </summary>
    HomeUnlockDecorate = 61,
    /// <summary>
    /// 家园界面喂食
    /// </summary>
    HomeFavoriteFood = 62,
    /// <summary>
    /// 开局界面碎片扭蛋
    /// </summary>
    PickIngGameProp = 63,

    /// <summary>
    /// 拆开碎片扭蛋一次
    /// </summary>
    LotteryOne = 64,

    /// <summary>
    /// 拆开碎片扭蛋十次
    /// </summary>
    LotteryAll = 65,



    /// <summary>
    /// Values jump from 65 to 100. This block is a separate, contiguous range from 100 to 109.
    /// </summary>
    Sign = 100,
    GameResult = 101,
    ShopUI = 102,
    SpiritUI = 103,
    DailyQuest = 104,
    RankUI = 105,
    InGame = 106,
    PetUI = 107,
    WeeklyQuest = 108,
    AchieveQuest = 109,
    /// <summary>
    /// CheckOrder is 999, apart from every other range.
    /// </summary>
    CheckOrder = 999,


}
