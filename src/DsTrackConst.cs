/// <summary>
/// 统计支持的事件ID
/// </summary>
public static class DsTrackConst
{
    #region User Track
    /// <summary>
    /// User退出游戏
    /// </summary>
    public const string UserLeaveLastUIEventID = "user_leaveLastUI";
    /// <summary>
    /// Gift点击事件ID
    /// </summary>
    public const string GiftClickEventID = "Gift_click";
    /// <summary>
    /// Gift显示
    /// </summary>
    public const string GiftPushEventID = "Gift_push";
    /// <summary>
    /// Gift付费按钮点击
    /// </summary>
    public const string GiftClickBuyEventID = "Gift_clickbuy";
    /// <summary>
    /// Gift购买费
    /// </summary>
    public const string GiftBuyEventID = "Gift_buy";

    /// <summary>
    /// 新手引导点击事件ID
    /// </summary>
    public const string NewGuideEventID = "newguide_click";
    /// <summary>
    /// 无尽模式
    /// </summary>
    public const string EndlessModeEventID = "endless_mode";
    /// <summary>
    /// 角色爱好
    /// </summary>
    public const string RoleHobbyEventID = "role_hobby";

    /// <summary>
    /// 游戏结算界面点击
    /// </summary>
    public const string GameResultEventID = "settlewnd_click";

    /// <summary>
    /// 单局流程
    /// </summary>
    public const string SingRoundEventID = "sing_round_flow";

    /// <summary>
    /// IDs are compared as exact strings. Changing an ID breaks continuity with data already
    /// reported under it.
    /// </summary>
    public const string MainPageEventID = "mainwnd_click";

    /// <summary>
    ///角色属性界面点击 
    /// </summary>
    public const string RolePropertyEventID = "rolewnd_click";
    /// <summary>
    ///角色属性界面点击
    /// </summary>
    public const string MainRolePropertyEventID = "mainwnd_role_click";
    /// <summary>
    /// 角色属性退出木屋
    /// </summary>
    public const string HomeRolePropertyEventID = "homewnd_role_click";
    /// <summary>
    /// 角色属性退出Dress
    /// </summary>
    public const string DressRolePropertyEventID = "dresswnd_role_click";

    /// <summary>
    /// 角色属性退出木屋情绪拦截Button
    /// </summary>
    public const string LogoutRoleProEventID = "logout_role_str";
    /// <summary>
    /// 家园界面统计事件
    /// </summary>
    public const string HomePageEventID = "homewnd_click";
    /// <summary>
    /// 角色属性上升
    /// </summary>
    public const string RoleStatusEventID = "role_status_add";

    /// <summary>
    /// 家园装饰界面点击事件
    /// </summary>
    public const string FurnitureEventID = "furniturewnd_click";

    /// <summary>
    /// 排行榜模块
    /// </summary>
    public const string RankEventID = "rank_func";

    /// <summary>
    /// 好友界面
    /// </summary>
    public const string FriendEventID = "friend_func";

    /// <summary>
    /// 签到界面
    /// </summary>
    public const string SignEventID = "sign_func";

    /// <summary>
    /// 任务界面
    /// </summary>
    public const string TaskEventID = "task_func";

    /// <summary>
    /// 商城界面
    /// </summary>
    public const string ShopEventID = "shop_func";

    /// <summary>
    /// 邮件界面
    /// </summary>
    public const string MailEventID = "mail_func";

    /// <summary>
    /// 邮箱界面
    /// </summary>
    public const string MailClickEventID = "mail_click";

    /// <summary>
    /// 设置按钮界面
    /// </summary>
    public const string SettingEventID = "setting_func";

    /// <summary>
    /// 设置界面
    /// </summary>
    public const string SettingClickEventID = "setting_click";

    /// <summary>
    /// 设置昵称界面
    /// </summary>
    public const string SettingNickNameEventID = "setting_nickName";

    /// <summary>
    /// 游戏重燃
    /// </summary>
    public const string YouXiZhongGaoOnClickEventID = "YouXiZhongGao_Click";

    /// <summary>
    ///  抽奖入口按钮被点击
    /// </summary>
    public const string LotteryEnterID = "LotteryEnter_click";
    /// <summary>
    ///  抽奖使用时
    /// </summary>
    public const string LotteryUseID = "LotteryUse_fun";

    /// <summary>
    /// 其他界面
    /// </summary>
    public const string OtherEventID = "other_func";

    /// <summary>
    /// Trace:timeLapse
    /// </summary>
    public const string TimeLapseTrace = "timeLapse_Trace";

    /// <summary>
    /// 中秋
    /// </summary>
    public const string ZhongQiuJie = "ZhongQiuJie";

    /// <summary>
    /// 万圣节
    /// </summary>
    public const string WanShengJie = "WanShengJie";

    #region MainPage
    /// <summary>
    /// Button IDs are numeric strings, and each block's leading digits group its screen. 10xxx is
    /// the main page.
    /// </summary>
    public const string BtnID_10000 = "10000";
    public const string BtnID_10001 = "10001";
    public const string BtnID_10002 = "10002";

    /// <summary>
    /// 10003 to 10009 are not assigned.
    /// </summary>
    public const string BtnID_10010 = "10010";
    public const string BtnID_10011 = "10011";
    public const string BtnID_10012 = "10012";

    #endregion MainPage

    #region HomeScene

    /// <summary>
    /// 家园界面跳转到花园界面
    /// </summary>
    public const string BtnHomeSceneToGarden = "20001";
    /// <summary>
    /// 显示家园升级界面
    /// </summary>
    public const string BtnShowHomeLvUI = "20002";
    /// <summary>
    /// 显示家园升级用户详情
    /// </summary>
    public const string BtnShowHomeLvDetail = "20003";
    /// <summary>
    /// 调用用户商城系统
    /// </summary>
    public const int HomeSceneBtnSeed = 21000;
    /// <summary>
    /// 打开道具商店
    /// </summary>
    public const string BtnHouseItemStore = "20004";
    /// <summary>
    /// 打开道具商店家具界面
    /// </summary>
    public const string BtnHouseItemStore_Furniture = "20005";
    /// <summary>
    /// 打开道具商店食物界面
    /// </summary>
    public const string BtnHouseItemStore_Food = "20006";
    /// <summary>
    /// 打开道具商店时装界面
    /// </summary>
    public const string BtnHouseItemStore_Dress = "20007";
    /// <summary>
    /// 强制喂食
    /// </summary>
    public const string BtnEmptyFoodPlate = "20008";
    /// <summary>
    /// 关灯
    /// </summary>
    public const string BtnLightoff = "20009";
    /// <summary>
    /// 唤醒声音
    /// </summary>
    public const string BtnWakeup = "20010";
    /// <summary>
    /// 家园装饰界面
    /// </summary>
    public const string BtnDecorationPurchase  = "20011";
    /// <summary>
    /// 家园装饰界,用经验解锁
    /// </summary>
    public const string BtnDecorationUnlock = "20012";
    #endregion HomeScene

    #region InGame

    /// <summary>
    ///死基界面上级奖界跳过按钮
    /// </summary>
    public const string BtnID_30000 = "30000";
    /// <summary>
    ///死基界面上级奖界继续按钮
    /// </summary>
    public const string BtnID_30001 = "30001";
    /// <summary>
    ///死基界面上级奖界点击钻石添加界面
    /// </summary>
    public const string BtnID_30002 = "30002";
    /// <summary>
    ///死基界面上级奖界钻石添加界面取消
    /// </summary>
    public const string BtnID_30003 = "30003";
    /// <summary>
    ///死基界面上级奖界钻石添加界面求赠送按钮
    /// </summary>
    public const string BtnID_30004 = "30004";
    /// <summary>
    ///死基界面上级奖界钻石添加界面跳南congzhi按钮
    /// </summary>
    public const string BtnID_30005 = "30005";
    /// <summary>
    ///死基界面上级奖界钻石添加界面跳转充值按钮
    /// </summary>
    public const string BtnID_30006 = "30006";
    /// <summary>
    ///复活界面原地复活
    /// </summary>
    public const string BtnID_30007 = "30007";
    /// <summary>
    ///复活界面new原地复活
    /// </summary>
    public const string BtnID_30008 = "30008";

    /// <summary>
    ///复活界面立即复活
    /// </summary>
    public const string BtnID_30009 = "30009";
    /// <summary>
    ///复活界面new立即复活
    /// </summary>
    public const string BtnID_30010 = "30010";

    /// <summary>
    ///死基界面取消按钮
    /// </summary>
    public const string BtnID_31000 = "31000";
    /// <summary>
    ///死基界面立即复活按钮
    /// </summary>
    public const string BtnID_31001 = "31001";
    /// <summary>
    ///死基界面原地复活按钮
    /// </summary>
    public const string BtnID_31002 = "31002";
    /// <summary>
    ///死基界面继续按钮 
    /// </summary>
    public const string BtnID_31003 = "31003";

    /// <summary>
    ///暂停界面按钮取消
    /// </summary>
    public const string BtnID_32000 = "32000";
    /// <summary>
    ///暂停界面按钮继续游戏
    /// </summary>
    public const string BtnID_32001 = "32001";
    /// <summary>
    ///暂停界面按钮退出游戏
    /// </summary>
    public const string BtnID_32002 = "32002";

    /// <summary>
    ///结算界面奖励翻倍打开钻石输入框
    /// </summary>
    public const string BtnID_33000 = "33000";
    /// <summary>
    ///结算界面领取按钮
    /// </summary>
    public const string BtnID_33001 = "33001";
    /// <summary>
    ///结算界面奖励翻倍取消钻石输入界面
    /// </summary>
    public const string BtnID_33002 = "33002";
    /// <summary>
    ///结算界面奖励翻倍赠送钻石输入界面
    /// </summary>
    public const string BtnID_33003 = "33003";

    /// <summary>
    /// 点击领取按钮
    /// </summary>
    public const string BtnID_33004 = "33004";
    /// <summary>
    /// 点击加好友
    /// </summary>
    public const string BtnID_33005 = "33005";
    /// <summary>
    /// 点击确定
    /// </summary>
    public const string BtnID_33006 = "33006";

    /// <summary>
    /// 商城界面关闭按钮
    /// </summary>
    public const string BtnID_34000 = "34000";

    /// <summary>
    /// 结算界面开始技能树
    /// </summary>
    public const string BtnID_34001 = "34001";

    /// <summary>
    /// 结算界面开灯
    /// </summary>
    public const string BtnID_34002 = "34002";

    /// <summary>
    ///复活界面关闭按钮
    /// </summary>
    public const string BtnID_34003 = "34003";

    /// <summary>
    ///商店界面爱心补充赛尔豆购买
    /// </summary>
    public const string BtnID_34004 = "34004";

    /// <summary>
    ///商店界面爱心补充爱心购买
    /// </summary>
    public const string BtnID_34005 = "34005";

    /// <summary>
    ///商店界面爱心补充钻石购买
    /// </summary>
    public const string BtnID_34006 = "34006";

    /// <summary>
    ///商店界面爱心补充补充试用购买
    /// </summary>
    public const string BtnID_34007 = "34007";

    /// <summary>
    ///商店界面道具页面道具赛尔豆购买
    /// </summary>
    public const string BtnID_34008 = "34008";

    /// <summary>
    ///商店界面道具页面钻石购买
    /// </summary>
    public const string BtnID_34009 = "34009";

    /// <summary>
    /// 商店界面精灵页面购买Diamond
    /// </summary>
    public const string BtnID_34010 = "34010";

    /// <summary>
    /// 商店界面精灵页面购买Bean
    /// </summary>
    public const string BtnID_34011 = "34011";

    /// <summary>
    /// 商店界面技能页面升级diamond
    /// </summary>
    public const string BtnID_34012 = "34012";

    /// <summary>
    /// 游戏内的精灵技能开启界面升级点击
    /// </summary>
    public const string BtnID_34013 = "34013";

    /// <summary>
    /// 商店界面技能页面升级Bean
    /// </summary>
    public const string BtnID_34014 = "34014";

    /// <summary>
    /// 点击补充赛尔豆界面的购买按钮
    /// </summary>
    public const string BtnID_34015 = "34015";

    /// <summary>
    /// The 34xxx block continues from 34016 to 34031 without gaps.
    /// </summary>
    public const string BtnID_34016 = "34016";
    public const string BtnID_34017 = "34017";
    public const string BtnID_34018 = "34018";
    public const string BtnID_34019 = "34019";
    public const string BtnID_34020 = "34020";
    public const string BtnID_34021 = "34021";
    public const string BtnID_34022 = "34022";
    public const string BtnID_34023 = "34023";
    public const string BtnID_34024 = "34024";
    public const string BtnID_34025 = "34025";
    public const string BtnID_34026 = "34026";
    public const string BtnID_34027 = "34027";
    public const string BtnID_34028 = "34028";
    public const string BtnID_34029 = "34029";
    public const string BtnID_34030 = "34030";
    public const string BtnID_34031 = "34031";

    /// <summary>
    /// 结算界面
    /// </summary>
    public const string BtnID_35001 = "35001";
    /// <summary>
    /// 35001 to 35008 belong to the result-screen group.
    /// </summary>
    public const string BtnID_35002 = "35002";
    public const string BtnID_35003 = "35003";
    public const string BtnID_35004 = "35004";
    public const string BtnID_35005 = "35005";
    public const string BtnID_35006 = "35006";
    public const string BtnID_35007 = "35007";
    public const string BtnID_35008 = "35008";

    /// <summary>
    /// 任务界面
    /// </summary>
    public const string BtnID_36000 = "36000";//任务关闭按钮
    /// <summary>
    /// The 36xxx IDs are task-screen buttons. 36010 is not assigned.
    /// </summary>
    public const string BtnID_36001 = "36001";//任务页面每日限免
    public const string BtnID_36002 = "36002";//任务每日限免购买
    public const string BtnID_36003 = "36003";//任务页面每日任务
    public const string BtnID_36004 = "36004";//成就任务的分页
    public const string BtnID_36005 = "36005";//限时任务的分页
    public const string BtnID_36006 = "36006";//每日任务的分页
    public const string BtnID_36007 = "36007";//任务提交
    public const string BtnID_36008 = "36008";//刷新任务
    public const string BtnID_36009 = "36009";//差20%弹窗关闭
    //终级关卡统计
    public const string BtnID_36011 = "36011";//奖励领取
    public const string BtnID_36012 = "36012";//终级奖励领取
    public const string BtnID_36013 = "36013";//跨越奖励领取
    public const string BtnID_36014 = "36014";//跨越开启
    public const string BtnID_36015 = "36015";//跨越提交
    public const string BtnID_36016 = "36016";//限时活动的分页
    public const string BtnID_36017 = "36017";//跨越关闭
    public const string BtnID_36018 = "36018";//终极关闭
    public const string BtnID_36019 = "36019";//终极开启
    /// <summary>
    /// These members are spelled BtnId, not BtnID.
    /// </summary>
    public const string BtnId_37001 = "37001";//升级按钮
    public const string BtnId_37002 = "37002";//升级关闭按钮
    public const string BtnId_37003 = "37003";//升级出战点击
    public const string BtnId_37004 = "37004";//升级分解点击
    public const string BtnId_37005 = "37005";//升级分解确定
    public const string BtnId_37006 = "37006";//升级分解取消
    #endregion InGame

    #region Server Function Track

    /// <summary>
    /// 打开系统公告框，并记录点击指定的 url 页面内容，跟踪用户访问新闻内容信息
    /// </summary>
    public const string OpenDialog = "open_dialog";
    /// <summary>
    /// 上传排行榜数据，排行榜数据。作为用户点击规则判断依据
    /// </summary>
    public const string UploadRankData = "upload_rank_data";

    /// <summary>
    /// 达到邀请好友数量，跟踪观察用户邀请好友情况
    /// </summary>
    public const string ReachFriendCnt = "reach_friend_cnt";

    /// <summary>
    /// 随机刷新任务
    /// </summary>
    public const string RandomTask = "random_task";

    /// <summary>
    /// 完成任务
    /// </summary>
    public const string FinishTask = "finish_task";

    /// <summary>
    /// 设置界面=》SoundEffect=>Open
    /// </summary>
    public const string SoundEffectOpen = "SoundEffect_Open";
    /// <summary>
    /// 设置界面=》SoundEffect=>Close
    /// </summary>
    public const string SoundEffectClose = "SoundEffect_Close";

    /// <summary>
    /// 设置界面=》SoundBg=>Open
    /// </summary>
    public const string SoundBgOpen = "SoundBg_Open";
    /// <summary>
    /// 设置界面=》SoundBg=>Close
    /// </summary>
    public const string SoundBgClose = "SoundBg_Close";

    /// <summary>
    /// 设置界面=》天气效果=》Open
    /// </summary>
    public const string WeatherFXOpen = "WeatherFX_Open";
    /// <summary>
    /// 设置界面=》天气效果=》Close
    /// </summary>
    public const string WeatherFXClose = "WeatherFX_Close";
    /// <summary>
    /// 拨打客服电话
    /// </summary>
    public const string CallPhone = "Call_Phone";
    #endregion Server Function Track

    #region FortuneMode
    /// <summary>
    /// 40000 to 40014 run in sequence. 40050 stands apart from that run.
    /// </summary>
    public const string BtnID_40000 = "40000";
    public const string BtnID_40001 = "40001";
    public const string BtnID_40002 = "40002";
    public const string BtnID_40003 = "40003";
    public const string BtnID_40004 = "40004";
    public const string BtnID_40005 = "40005";
    public const string BtnID_40006 = "40006";
    public const string BtnID_40007 = "40007";
    public const string BtnID_40008 = "40008";
    public const string BtnID_40009 = "40009";
    public const string BtnID_40010 = "40010";
    public const string BtnID_40011 = "40011";
    public const string BtnID_40012 = "40012";
    public const string BtnID_40013 = "40013";
    public const string BtnID_40014 = "40014";

    public const string BtnID_40050 = "40050";

    //主界面Button
    public const string BtnID_45000 = "45000";
    /// <summary>
    /// 45000 to 45062 are main-page buttons and run in sequence.
    /// </summary>
    public const string BtnID_45001 = "45001";
    public const string BtnID_45002 = "45002";
    public const string BtnID_45003 = "45003";
    public const string BtnID_45004 = "45004";
    public const string BtnID_45005 = "45005";
    public const string BtnID_45006 = "45006";
    public const string BtnID_45007 = "45007";
    public const string BtnID_45008 = "45008";


    public const string BtnID_45009 = "45009";
    public const string BtnID_45010 = "45010";
    public const string BtnID_45011 = "45011";
    public const string BtnID_45012 = "45012";


    public const string BtnID_45013 = "45013";
    public const string BtnID_45014 = "45014";
    public const string BtnID_45015 = "45015";
    public const string BtnID_45016 = "45016";
    public const string BtnID_45017 = "45017";
    public const string BtnID_45018 = "45018";
    public const string BtnID_45019 = "45019";
    public const string BtnID_45020 = "45020";
    public const string BtnID_45021 = "45021";
    public const string BtnID_45022 = "45022";
    public const string BtnID_45023 = "45023";
    public const string BtnID_45024 = "45024";
    public const string BtnID_45025 = "45025";
    public const string BtnID_45026 = "45026";
    public const string BtnID_45027 = "45027";
    public const string BtnID_45028 = "45028";
    public const string BtnID_45029 = "45029";

    public const string BtnID_45030 = "45030";
    public const string BtnID_45031 = "45031";
    public const string BtnID_45032 = "45032";
    public const string BtnID_45033 = "45033";
    public const string BtnID_45034 = "45034";
    public const string BtnID_45035 = "45035";
    public const string BtnID_45036 = "45036";
    public const string BtnID_45037 = "45037";
    public const string BtnID_45038 = "45038";
    public const string BtnID_45039 = "45039";
    public const string BtnID_45040 = "45040";
    public const string BtnID_45041 = "45041";
    public const string BtnID_45042 = "45042";
    public const string BtnID_45043 = "45043";
    public const string BtnID_45044 = "45044";
    public const string BtnID_45045 = "45045";
    public const string BtnID_45046 = "45046";
    public const string BtnID_45047 = "45047";
    public const string BtnID_45048 = "45048";
    public const string BtnID_45049 = "45049";

    public const string BtnID_45050 = "45050";
    public const string BtnID_45051 = "45051";
    public const string BtnID_45052 = "45052";
    public const string BtnID_45053 = "45053";
    public const string BtnID_45054 = "45054";
    public const string BtnID_45055 = "45055";
    public const string BtnID_45056 = "45056";
    public const string BtnID_45057 = "45057";
    public const string BtnID_45058 = "45058";
    public const string BtnID_45059 = "45059";
    public const string BtnID_45060 = "45060";
    public const string BtnID_45061 = "45061";
    public const string BtnID_45062 = "45062";

    //每日奖励界面Button----------
    public const string BtnID_46000 = "46000";
    /// <summary>
    /// 46000 to 46008 are daily-reward screen buttons.
    /// </summary>
    public const string BtnID_46001 = "46001";
    public const string BtnID_46002 = "46002";
    public const string BtnID_46003 = "46003";
    public const string BtnID_46004 = "46004";
    public const string BtnID_46005 = "46005"; // start 开始游戏 

    public const string BtnID_46006 = "46006";
    public const string BtnID_46007 = "46007";
    public const string BtnID_46008 = "46008";
    //----------------------------

    public const string BtnID_50000 = "50000";//抽奖结果界面跳转充值界面
    public const string BtnID_50001 = "50001";//抽奖结果界面领取按钮 
    public const string BtnID_50002 = "50002";//顶部资源条商店press
    /// <summary>
    /// 60000 is the only ID in its block.
    /// </summary>
    public const string BtnID_60000 = "60000";

    public const string BtnID_70000 = "70000";//Buy
    /// <summary>
    /// The comment links this ID to one fixed price and amount. Changing the offer does not change
    /// the string.
    /// </summary>
    public const string BtnID_70001 = "70001";//100元买4200钻

    public const string BtnID_70101 = "70101";//领取


    #endregion FortuneMode
    #endregion User Track
}
