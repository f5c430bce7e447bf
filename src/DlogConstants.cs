/// <summary>
/// Shared event keys for Dlog reporting. The string values are what the backend sees, so renaming a
/// constant is fine but changing its value splits the history of that event.
/// </summary>
public class DlogConstants
{
	/// <summary>
	/// Passed where a Dlog call takes an extra field that carries nothing for this event.
	/// </summary>
	public const string DLOG_EXT_STR_EMPTY = "";

	#region Money Flow
	/// <summary>
	/// 关于金币增减的打点：
	/// 位置：
	/// 于每个增减金币的地方，用DLogManager.AddMoneyFlow， 其中profile为Dlog建议的唯一标识，用于查询整理；change填增减值，正数为加，负数为减，挨着配过去就行； extra为可选参数
	/// 
	/// 
	/// profile:moneyflow_init
	/// change：+
	/// extra：
	/// 游戏引导赠送，3次gameover后所带的钱
	/// 
	/// profile:moneyflow_set_garage_default_car
	/// change：-
	/// extra：
	/// 游戏引导购买默认卡丁车2500
	/// 
	/// profile:moneyflow_race
	/// change：+
	/// extra：
	/// 1比赛出金币，每部比赛的总和
	/// 
	/// profile:moneyflow_buy_strength_by_coin
	/// change：-
	/// 用金币加速比赛
	/// 
	/// 
	/// 服务器端核算帐户时：
	/// user_lifecycle_ac.coin+2500(初始化赠送) –1000(默认卡丁车) +比赛总和(出金币) -出售卡车(单买部分没有数据，可忽略)+夺宝（赛季获取）-卡车升级 >= 玩家attr_list中LvCoin的值（对应coin，查询玩家信息看到的coin）
	/// 
	/// </summary>
	/// 
	public const string MONEYFLOW_UPGRADE_CAR = "moneyflow_upgrade_car";
	#endregion


	#region MainView
	//主界面
	public const string UI_WORLDMAP_VIEW = "主界面";
	#endregion
	#region BuyView
	//商城界面
	public const string UI_SHOPCOMMODITY_VIEW = "商城界面";
	//赛前商城界面
	public const string UI_RACESHOP_VIEW = "赛前商城界面";
	//紧急购买界面
	public const string UI_URGENTCOMMODITY_VIEW = "紧急购买界面";
	/// <summary>
    /// BuyType:UI_ADDSTRENGTH_VIEW 暂未用
    /// </summary>
	public const string UI_ADDSTRENGTH_VIEW = "紧急购买界面";

	/// <summary>
    /// Extern：购买界面信息
    /// key：BuyItemID
    /// value：商品名称
    /// key：BuyItemIndex
    /// value：商品的价格（非折扣）RealPrice
    /// key：BuyItemPlatform
    /// value：数据平台
    /// key：BuyResult
    /// value：交易状态
    /// key：BuyType
    /// value：商品类型
    /// 
    /// 购买行为的类别：exposure/clickbuy/succeedbuy/cancel，购买行为定制上传这4个类别，客户端用字符串上传。
    /// 含义:exposure:购买界面曝光，一次打开界面上传一次
    /// clickbuy:显示购买按钮时点击，一次点击上传一次
    /// succeedbuy:一次购买操作成功执行，上传一次
    /// cancelbuy:购买界面的任意方式关闭，一次关闭上传一次
    /// 
    /// 购买行为：
    /// 具体类别为：各种界面传不同的值类别为Event
    /// </summary>
    /// <param name="value"></param>
	///         	
	public const string BUY_EVENT_EXPOSURE = "exposure";
	/// <summary>
	/// The buy-event values are sent exactly as written, including their letter case. Reports
	/// filter on these literal strings, so keep each spelling as it stands.
	/// </summary>
	public const string BUY_EVENT_CLICKBUY = "clickBuy";
	public const string BUY_EVENT_SUCCEEDBUY = "succeedBuy";
	public const string BUY_EVENT_CANCELBUY = "cancelBuy";
	#endregion 

	#region MainMenu
	/// <summary>
    /// 主界面快速比赛统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RALLY_BTN = "rally_btn";
	/// <summary>
	/// 主界面点击PK统计
	/// </summary>
	/// <param name="value"></param>
	public const string PK_BTN = "pk_btn";
	/// <summary>
    /// 主界面设置统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string OPTION_BTN = "option_btn";

	/// <summary>
	/// 设置操作方式
	/// </summary>
    /// <param name="value"></param>
    /// 
	public const string OPERATE_CLASSIC = "operate_classic";
	/// <summary>
	/// Each control scheme the player picks in settings gets its own key. The number at the end of
	/// the auto-accelerate and tilt keys separates variants of the same scheme.
	/// </summary>
	public const string OPERATE_CLASSIC_INVERTED = "operate_classic_inverted";
	public const string OPERATE_AUTO_ACCELERATE_1 = "operate_auto_acclerate_1";
	public const string OPERATE_AUTO_ACCELERATE_2 = "operate_auto_acclerate_2";
	public const string OPERATE_AUTO_ACCELERATE_3 = "operate_auto_acclerate_3";
	public const string OPERATE_TILT_1 = "operate_tilt_1";
	public const string OPERATE_TILT_2 = "operate_tilt_2";
	#endregion



	#region City
	/// <summary>
	/// Logged when a city on the map is clicked.
	/// </summary>
	public const string CITY_CLICK = "city_click";
	#endregion

	#region Match Flow Statistics
	/// <summary>
	/// 点击赛前赛事模块（即赛车选择界面）中的赛车图片，车辆图标，车辆属性等按钮的统计
	/// </summary>
    /// <param name="value"></param>
    /// 
	public const string SELECT_RACE_CLICKSLOT = "select_race_clickslot";
	/// <summary>
    /// 点击赛前赛事模块（即赛车选择界面）中的“下一步”按钮的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string SELECT_RACE_NEXT = "select_race_next";
	/// <summary>
    /// 点击赛前赛事模块（即赛车选择界面）中的返回按钮的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string SELECT_RACE_BACK = "select_race_back";




	/// <summary>
    /// 点击满/低油弹窗（即赛车选择界面点击“下一步”时出现的界面）中加油（1星油）的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string SELECT_RALLY_CLICKSLOT = "select_rally_clickslot";
	/// <summary>
    /// 点击满/低油弹窗（即赛车选择界面点击“下一步”时出现的界面）中赛前商店的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string SELECT_RALLY_NEXT = "select_rally_next";
	/// <summary>
    /// 点击满/低油弹窗（即赛车选择界面点击“下一步”时出现的界面）中返回的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string SELECT_RALLYE_BACK = "select_rally_back";


	/// <summary>
	/// 赛事加油界面点击车辆图标、车辆属性等按钮的统计
	/// </summary>
    /// <param name="value"></param>
    /// 
	public const string SELECT_RALLY_RACE_CLICKSLOT = "select_rally_race_clickslot";
	/// <summary>
    /// 赛事加油界面“下一步”的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string SELECT_RALLY_RACE_NEXT = "select_rally_race_next";
	/// <summary>
    ///赛事加油界面返回按钮的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string SELECT_RALLY_RACE_BACK = "select_rally_race_back";
	/// <summary>
    /// 车辆选择界面“下一步”的统计
    /// </summary>
	public const string SELECT_CAR_NEXT = "select_car_next";
	/// <summary>
    /// 车辆选择界面返回按钮的统计
    /// </summary>
	public const string SELECT_CAR_BACK = "select_car_back";
	/// <summary>
    /// 点击赛前商店中“购买”、“下一步”等的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RACESHOP_NEXT = "raceshop_next";
	/// <summary>
    /// 点击赛前商店中返回按钮的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RACESHOP_BACK = "raceshop_back";
	#endregion

	#region Option
	/// <summary>
    /// 设置界面免费体力统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string OPTION_MAIL_BTN = "option_mail_btn";


	/// <summary>
    /// 买体力统计
    /// </summary>    	/// <param name="value"></param>
	public const string BUY_STRENGTH_BTN = "buy_strength_btn";
	/// <summary>
    /// 购买金币统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string BUY_COIN_BTN = "buy_coin_btn";
	/// <summary>
    /// 购买钻石统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string BUY_DIAMOND_BTN = "buy_diamond_btn";
	/// <summary>
    /// 购买Buff统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string BUY_BUFF_BTN = "buy_buff_btn";
	/// <summary>
    /// 每日礼包按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string DAY_GIFT_DRAW_BTN = "day_gift_draw_btn";
	/// <summary>
    /// 购买返钻统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string CHARGE_REBATE_BTN = "charge_rebate_btn";
	/// <summary>
	/// Sits beside CHARGE_REBATE_BTN as a separate key, so the two are counted apart.
	/// </summary>
	public const string NEED_CHARGE_REBATE_BTN = "need_charge_rebate_btn";
	/// <summary>
    /// 寻宝统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TREASURE_HUNT_BTN = "treasure_hunt_btn";
	/// <summary>
    /// “寻找神兽”按钮点击
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TREASURE_HUNT_ONETIME_BTN = "treasure_hunt_onetime_btn";
	/// <summary>
    /// //寻宝成功统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TREASURE_HUNT_SUCCESS = "treasure_hunt_success";
	/// <summary>
	/// A different key from DAY_GIFT_DRAW_BTN, so each is counted on its own.
	/// </summary>
	public const string DAY_GIFT_BTN = "day_gift_btn";
	/// <summary>
    /// 新手礼包
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string FIRST_PACKAGE_BTN = "first_package_btn";
	/// <summary>
    /// 点击购买（首次登陆后购买）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string FIRST_PACKAGE_BUY_BTN = "first_package_buy_btn";
	/// <summary>
    /// 购买成功（首次登陆后购买）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string FIRST_PACKAGE_BUY_SUCCESS = "first_package_buy_success";
	/// <summary>
    /// 点击购买（皇室礼包）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ROYAL_PACKAGE_BUY_BTN = "royal_package_buy_btn";
	/// <summary>
    /// 购买成功（皇室礼包）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ROYAL_PACKAGE_BUY_SUCCESS = "royal_package_buy_success";
	/// <summary>
    /// 点击购买（无限车库）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string INFINITY_GARAGE_BUY_BTN = "infinity_garage_buy_btn";
	/// <summary>
    /// 购买成功（无限车库）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string INFINITY_GARAGE_BUY_SUCCESS = "infinity_garage_buy_suceess";
	/// <summary>
    /// 点击购买（无限试驾）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string INFINITY_TRAIL_BUY_BTN = "infinity_trail_buy_btn";
	/// <summary>
    /// 购买成功（无限试驾）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string INFINITY_TRAIL_BUY_SUCCESS = "infinity_trail_buy_success";
	/// <summary>
    /// 无限排位赛曝光
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string INFINITY_RACE_OPEN = "infinity_race_open";
	/// <summary>
    /// 点击购买（无限排位赛）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string INFINITY_RACE_BUY_BTN = "infinity_race_buy_btn";
	/// <summary>
    /// 购买成功（无限排位赛）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string INFINITY_RACE_BUY_SUCCESS = "infinity_race_buy_success";

	/// <summary>
    /// 宙斯曝光
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ZEUS_RACE_OPEN = "zeus_race_open";
	/// <summary>
    /// 点击购买（宙斯）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ZEUS_RACE_BUY_BTN = "zeus_race_buy_btn";
	/// <summary>
    /// 购买成功（宙斯）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ZEUS_RACE_BUY_SUCCESS = "zeus_race_buy_success";

	/// <summary>
    /// 点击购买-皇室车库
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ROYAL_GARAGE_BUY_BTN = "royal_garage_buy_btn";
	/// <summary>
    /// 成功购买-皇室车库
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ROYAL_GARAGE_BUY_SUCCESS = "royal_buy_suceess";
	/// <summary>
    /// 点击购买-狂怒车库
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string FURY_GARAGE_BUY_BTN = "fury_garage_buy_btn";
	/// <summary>
    /// 成功购买-狂怒车库
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string FURY_GARAGE_BUY_SUCCESS = "fury_buy_suceess";
	/// <summary>
    /// 曝光-狂怒礼包
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string FURY_PACKAGE_BUY_BTN = "fury_package_buy_btn";
	/// <summary>
    /// 购买-狂怒礼包
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string FURY_PACKAGE_BUY_SUCCESS = "fury_package_buy_success";
	/// <summary>
    /// 点击个人信息按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string USER_INFO_BTN = "user_info_btn";
	/// <summary>
    /// 曝光-天天赠送
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string DAY_PACKAGE_BTN = "day_package_btn";
	/// <summary>
    /// 点击购买-天天赠送
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string DAY_PACKAGE_BUY_BTN = "day_package_buy_btn";
	/// <summary>
    /// 购买成功-天天赠送
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string DAY_PACKAGE_BUY_SUCCESS = "day_package_buy_success";
	/// <summary>
    /// 购买成功-主界面体力
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string MAIN_STRENGTH_BUY_SUCCESS = "main_strength_buy_success";
	/// <summary>
    /// 引导分步统计
    /// </summary>
    /// <param name="value"></param>
	public const string TUTORIAL_CLICK = "tutorial_{0}_click";
	#endregion

	/// <summary>
    /// 曝光-恩兹奥ferrari
    /// </summary>
    /// <param name="value"></param>
	public const string ENZO_GARAGE_BUY_BTN = "enzo_garage_buy_btn";
	/// <summary>
	/// 购买-恩兹奥ferrari
	/// </summary>
	/// <param name="value"></param>
	public const string ENZO_GARAGE_BUY_SUCCESS = "enzo_buy_suceess";


	#region Pause
	/// <summary>
    /// 地图界面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string MAP_PAUSE = "map_pause";
	/// <summary>
    /// 活动界面停留时长（通用，包含：充值、首充返现、第七甲返钻）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ACTIVITY_PAUSE = "activity_pause";
	/// <summary>
    /// 宙斯页面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_PAUSE = "arena_pause";
	/// <summary>
    /// 宙斯匹配界面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_MATCH_PAUSE = "arena_match_pause";
	/// <summary>
    /// 宙斯比赛界面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_GAME_PAUSE = "arena_game_pause";
	/// <summary>
    /// 宙斯胜利界面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_WIN_PAUSE = "arena_win_pause";
	/// <summary>
    /// 宙斯失败界面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_LOSE_PAUSE = "arena_lose_pause";
	/// <summary>
    /// 车库界面停留时常
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GARAGE_PAUSE = "garage_pause";
	/// <summary>
    /// 赛事选择界面停留时常
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RACE_SELECTION_PAUSE = "race_selection_pause";
	/// <summary>
    /// 车辆加油界面停留时常
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string CAR_SELECTION_PAUSE = "car_selection_pause";
	/// <summary>
    /// 赛前商店界面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RACE_SHOP_PAUSE = "race_shop_pause";
	/// <summary>
    /// 任务界面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TASK_PAUSE = "task_pause";
	/// <summary>
    /// 游戏界面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_PAUSE = "game_pause";
	/// <summary>
    /// 游戏中暂停界面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_PAUSE_PAUSE = "game_pause_pause";
	/// <summary>
    /// 胜利界面停留时常
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_WIN_PAUSE = "game_win_pause";
	/// <summary>
    /// 游戏失败界面停留时常
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_LOSE_PAUSE = "game_lose_pause";
	/// <summary>
    /// 游戏无燃料界面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_OUT_OF_FUEL_PAUSE = "game_out_of_fuel_pause";
	#endregion

	#region QQ Share
	/// <summary>
    /// 车库内车辆界面
    /// 点击分享统计
    /// </summary>
    /// <param name="value"></param>
    ///  第一个string:sharePlatform 分享平台包括WeChat,QQ,WeiBo
    ///第二个string：ShareGoodName 被分享卡的卡车名字
    /// 
	public const string GARAGE_CAR_SHARE_CLICK = "garage_car_{0}_share_click";
	/// <summary>
    /// 车库内车辆界面
    /// DlogConstants.GARAGE_CAR_SHARE_SUCCESS
    /// 成功分享统计
    /// </summary>
    /// <param name="value"></param>
    ///   第一个string:sharePlatform 分享平台包括WeChat,QQ,WeiBo
    ///第二个string：ShareGoodName 被分享卡的卡车名字
    /// 
	public const string GARAGE_CAR_SHARE_SUCCESS = "garage_car_{0}_share_success";
	/// <summary>
    /// 赛事挑战成功解锁新车界面
    /// 点击分享统计
    /// </summary>
    /// <param name="value"></param>
    ///  第一个string:sharePlatform 分享平台包括WeChat,QQ,WeiBo
    ///第二个string：ShareGoodName 被分享卡的卡车名字
    /// 
	public const string GET_CAR_SHARE_CLICK = "get_car_{0}_share_click";
	/// <summary>
    /// 赛事挑战成功解锁新车界面
    /// 成功分享统计
    /// </summary>
    /// <param name="value"></param>
    ///   第一个string:sharePlatform 分享平台包括WeChat,QQ,WeiBo
    ///第二个string：ShareGoodName 被分享卡的卡车名字
    /// 
	public const string GET_CAR_SHARE_SUCCESS = "get_car_{0}_share_success";
	/// <summary>
    /// 任务界面
    /// 点击分享微博统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TASK_SHARE_CLICK = "task_share_click";
	/// <summary>
    /// 任务界面
    /// 成功分享微博统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TASK_SHARE_SUCCESS = "task_share_success";
	/// <summary>
    /// 比赛结束界面分享欢乐竞赛界面
    /// 点击分享微博统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_RESULT_SHARE_CLICK = "game_result_share_click";
	/// <summary>
    /// 比赛结束界面分享欢乐竞赛界面
    /// 成功分享微博统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_RESULT_SHARE_SUCCESS = "game_result_share_success";
	/// <summary>
    /// 比赛结束界面分享猛兽赛界面
    /// 点击分享微博统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_RESULT_FORCE_SHARE_CLICK = "game_result_force_share_click";
	/// <summary>
    /// 比赛结束界面分享猛兽赛界面
    /// 成功分享微博统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_RESULT_FORCE_SHARE_SUCCESS = "game_result_force_share_success";
	/// <summary>
    /// 比赛结束界面分享双倍宝箱
    /// 点击分享微博统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_BONUS_SHARE_CLICK = "game_bonus_share_click";
	/// <summary>
    /// 比赛结束界面分享双倍宝箱
    /// 成功分享微博统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_BONUS_SHARE_SUCCESS = "game_bonus_share_success";
	/// <summary>
    /// 比赛结束界面分享比赛胜利界面
    /// 点击分享微博统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_CUP_FINISH_SHARE_CLICK = "game_cup_finish_share_click";
	/// <summary>
    /// 比赛结束界面分享比赛胜利界面
    /// 成功分享微博统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GAME_CUP_FINISH_SHARE_SUCCESS = "game_cup_finish_share_success";
	/// <summary>
    /// 分享宙斯-分享结束界面
    /// 点击分享统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_RESULT_SHARE_CLICK = "arena_result_share_click";
	/// <summary>
    /// 分享宙斯-分享结束界面
    /// 成功分享统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_RESULT_SHARE_SUCCESS = "arena_result_share_success";
	#endregion


	/// <summary>
    /// 任务界面
    /// 点击查看进度统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TASK_PROGRESS = "task_{0}_progress";
	/// <summary>
    /// 任务界面
    /// 成功领取任务奖励统计
    /// </summary>.
    /// <param name="value"></param>
    /// 
	public const string TASK_AWARD = "task_{0}_award";

    /// <summary>
    /// 月卡购买按钮
    /// </summary>
    public const string MONTH_CARD_BUY_BTN = "month_card_buy_btn";

    /// <summary>
    /// 月卡购买成功
    /// </summary>
    public const string MONTH_CARD_BUY_SUCCESS = "month_card_buy_success";

	/// <summary>
	/// vip购买按钮点击次数统计
	/// </summary>
    /// <param name="value"></param>
    /// 
	public const string VIP_BUY_BTN = "vip_buy_btn";
	/// <summary>
	/// vip购买成功统计
	/// </summary>
    /// <param name="value"></param>
    /// 
	public const string VIP_BUY_SUCCESS = "vip_buy_success";


	/// <summary>
    /// 宙斯天梯比赛匹配成功开始
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_MATCH_START = "arena_match_start";

	//****__________LOGIN_VIEW__________****//
	public const string SHOW_RALNONIA_LOGO = "show_ralnonia_logo";
	/// <summary>
    /// 曝光_点击按钮
    /// </summary>
    /// <param name="value"></param>
	public const string SHOW_LOGIN = "show_login";
	/// <summary>
	/// Exposure keys for the main screen and the bottom menu, in the same family as SHOW_LOGIN.
	/// </summary>
	public const string SHOW_MAIN = "show_main";
	public const string BOTTOM_MENU_BTN = "bottom_menu_btn";

	/// <summary>
	/// 活动中-关闭活动页面按钮
	/// </summary>
	public const string ACTIVITY_CLOSE_BTN = "activity_close_btn";

	/// <summary>
	/// 个人信息-替换头像按钮
	/// </summary>
	public const string USER_UPDATE_PHOTO_BTN = "user_update_photo_btn";
	/// <summary>
	/// 个人信息-个人ID复制到剪贴板按钮
	/// </summary>
	public const string USER_COPY_ID_BTN = "user_copy_id_btn";

	/// <summary>
    /// 个人信息-返回按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string USER_BACK_BTN = "user_back_btn";

	//****__________ARENA_VIEW__________****//
	#region Arena View 
	/// <summary>
    /// 宙斯赛车选择-“下一步”按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_RACE_NEXT_BTN = "arena_race_next_btn";
	/// <summary>
    /// 宙斯赛车选择-“本周宙斯排名”按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_WEEK_RANK_BTN = "arena_week_rank_btn";
	/// <summary>
    /// 宙斯赛车选择-返回按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_BACK_BTN = "arena_back_btn";


	/// <summary>
    /// 宙斯车辆界面-“下一步”按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_CAR_NEXT_BTN = "arena_car_next_btn";
	/// <summary>
    /// 宙斯车辆界面-“去升级”按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_CAR_UPGRADE_BTN = "arena_car_upgrade_btn";
	/// <summary>
    /// 宙斯车辆界面-行事商店返回按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_CAR_BACK_BTN = "arena_car_back_btn";


	/// <summary>
	/// 宙斯车辆界面-购买Buff统计
	/// </summary>
	/// <param name="value"></param>
	public const string ARENA_BUY_BUFF_BTN = "arena_buy_buff_btn";
	/// <summary>
	/// 宙斯车辆界面-购买燃料统计
	/// </summary>
	/// <param name="value"></param>
	public const string ARENA_BUY_FUEL_BTN = "arena_buy_fuel_btn";
	/// <summary>
	/// 宙斯车辆界面-购买氮气统计
	/// </summary>
	/// <param name="value"></param>
	public const string ARENA_BUY_NITRO_BTN = "arena_buy_nitro_btn";
	/// <summary>
    /// 宙斯赛前商店-返回按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_RACE_SHOP_BACK_BTN = "arena_race_shop_back_btn";


	/// <summary>
    /// 宙斯结算界面-认输批评按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_ADMIT_LOSE_BTN = "arena_admit_lose_btn";
	/// <summary>
    /// 宙斯结算界面-换房间按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_CHANGE_ROOM_BTN = "arena_change_room_btn";
	/// <summary>
    ///  宙斯结算界面-“再练一局”按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_REMATCH_BTN = "arena_rematch_btn";

	#endregion


	//****__________CAR_GARAGE_VIEW__________****//
	#region Car Garage View
	/// <summary>
    /// 车库车辆界面-升级按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GARAGE_CAR_UPGRADE_BTN = "garage_car_upgrade_btn";
	/// <summary>
    /// 车库车辆界面-返回按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GARAGE_BACK_BTN = "garage_back_btn";
	/// <summary>
    /// 车库车辆界面-分享按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GARAGE_SNAP_CAR_BTN = "garage_snap_car_btn";

	#endregion


	//****__________NORMAL_VIEW__________****//
	#region Normal View
	/// <summary>
    ///  标准赛车选择-“下一步”按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_CAR_NEXT_BTN = "normal_car_next_btn";
	/// <summary>
    /// 标准赛车选择-“去升级”按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_CAR_UPGRADE_BTN = "normal_car_upgrade_btn";
	/// <summary>
    /// 标准赛车选择-返回按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_CAR_BACK_BTN = "normal_car_back_btn";

	/// <summary>
	/// 标准赛车选择-购买Buff统计
	/// </summary>
	/// <param name="value"></param>
	public const string NORMAL_BUY_BUFF_BTN = "normal_buy_buff_btn";
	/// <summary>
	/// 标准赛车选择-购买燃料统计
	/// </summary>
	/// <param name="value"></param>
	public const string NORMAL_BUY_FUEL_BTN = "normal_buy_fuel_btn";
	/// <summary>
	/// 标准赛车选择-购买氮气统计
	/// </summary>
	/// <param name="value"></param>
	public const string NORMAL_BUY_NITRO_BTN = "normal_buy_nitro_btn";
	/// <summary>
    /// 赛前商店-返回统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_RACE_SHOP_BACK_BTN = "normal_race_shop_back_btn";

	/// <summary>
    /// 比赛开始
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_RACE_START = "normal_race_start";

	/// <summary>
    /// 结算界面-下一场比赛统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_NEXT_RACE_BTN = "normal_next_race_btn";
	/// <summary>
    /// 结算界面-再次比赛统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_RETRY_BTN = "normal_retry_btn";
	/// <summary>
    /// 结算界面-返回事件地图统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_MAP_BTN = "normal_map_btn";
	#endregion


	//****__________POPUP_VIEW__________****//
	#region PopUp View
	/// <summary>
    /// 购买金币弹窗-购买按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string COIN_PACKAGE_BUY_BTN = "coin_package_buy_btn";
	/// <summary>
    /// 购买金币弹窗-购买成功统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string COIN_PACKAGE_BUY_SUCCESS = "coin_package_buy_success";
	/// <summary>
    /// 购买钻石弹窗-购买按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string DIAMOND_PACKAGE_BUY_BTN = "diamond_package_buy_btn";
	/// <summary>
    /// 购买钻石弹窗-购买成功统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string DIAMOND_PACKAGE_BUY_SUCCESS = "diamond_package_buy_success";

	/// <summary>
    /// 打开赛前复活弹窗-购买体力弹窗统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RELIVE_PACKAGE_BUY_BTN = "relive_package_buy_btn";
	/// <summary>
    /// 购买体力弹窗-购买成功统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RELIVE_PACKAGE_BUY_SUCCESS = "relive_package_buy_success";

	/// <summary>
    /// 比赛其失败-复活弹窗出现统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_RELIVE_SHOW = "normal_relive_show";
	/// <summary>
    /// 比赛器失败-复活弹窗-购买燃料按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_RELIVE_BUY_BTN = "normal_relive_buy_btn";
	/// <summary>
    /// 比赛器失败-复活弹窗-购买成功
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_RELIVE_BUY_SUCCESS = "normal_relive_buy_success";


	//比赛中弹窗统计
	/// <summary>
    /// 比赛中弹窗出现
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string POPUP_RELIVE_SHOW = "popup_relive_show";
	/// <summary>
    /// 比赛中弹窗-购买燃料按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string POPUP_RELIVE_BUY_BTN = "popup_relive_buy_btn";
	/// <summary>
    /// 比赛中弹窗-购买成功
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string POPUP_RELIVE_BUY_SUCCESS = "popup_relive_buy_success";

	/// <summary>
    /// 赛前加油弹窗曝光
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RACE_RELIVE_PACKAGE_SHOW = "race_relive_package_show";
	/// <summary>
    /// 赛前加油弹窗-购买燃料按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RACE_RELIVE_PACKAGE_BUY_BTN = "race_relive_package_buy_btn";
	/// <summary>
    /// 赛前加油弹窗-购买成功
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RACE_RELIVE_PACKAGE_BUY_SUCCESS = "race_relive_package_buy_success";

	/// <summary>
    /// 赛前加油界面-购买按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RACE_NITRO_BUY_BTN = "race_nitro_buy_btn";

	/// <summary>
    /// 一键免费喷漆新闻关闭按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NEWS_CLOSE_BTN = "news_close_btn";
	/// <summary>
    /// 一键免费喷漆新闻详细按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NEWS_DETAIL_BTN = "news_{0}_detail_btn";

	/// <summary>
    /// 新手礼包弹窗-弹窗出现统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string POPUP_SHOW = "popup_show";
	/// <summary>
    /// 新手礼包弹窗-购买按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string POPUP_BUY_BTN = "popup_buy_btn";
	/// <summary>
    /// 新手礼包弹窗-购买成功
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string POPUP_BUY_SUCCESS = "popup_buy_success";
	/// <summary>
    /// 个人中心新手礼包弹窗-弹窗出现统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string BUTTON_POPUP_SHOW = "button_popup_show";
	/// <summary>
    /// 个人中心新手礼包弹窗-购买按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string BUTTON_POPUP_BUY_BTN = "button_popup_buy_btn";
	/// <summary>
    /// 个人中心新手礼包弹窗-购买成功
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string BUTTON_POPUP_BUY_SUCCESS = "button_popup_buy_success";
	#endregion


	//****__________OTHER_VIEW__________****//
	#region

	//幸运大转盘
	/// <summary>
    /// 幸运大转盘使用钻石统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TURNTABLE_START_DIAMOND = "turntable_start_diamond";
	/// <summary>
    /// 幸运大转盘使用
    ///免费模式统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TURNTABLE_START_VEDIO = "turntable_start_vedio";
	/// <summary>
    /// 幸运大转盘中钻石统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TURNTABLE_GET_DIAMOND = "turntable_get_diamond";
	/// <summary>
    /// 幸运大转盘中宙斯卡统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TURNTABLE_GET_ZEUS = "turntable_get_zeus";
	/// <summary>
    /// 幸运大转盘中宙斯卡换为钻石统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TURNTABLE_GET_ZEUS_TO_DIAMOND = "turntable_get_zeus_to_diamond";

	//试用车辆

	/// <summary>
    /// 试用车辆奖励曝光统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TRIAL_CAR_SHOW = "trial_car_show";

	/// <summary>
    ///点击 来电奖励页面弹出领取奖励试用保时捷的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TRIAL_CAR_BTN = "trial_car_btn";

	/// <summary>
    ///  试玩车辆-购买按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TRIAL_CAR_BUY_SHOW = "trial_car_buy_show";
	/// <summary>
	/// The click key that pairs with TRIAL_CAR_BUY_SHOW for exposure and TRIAL_CAR_BUY_SUCCESS for
	/// completion.
	/// </summary>
	public const string TRIAL_CAR_BUY_BTN = "trial_car_buy_btn";
	/// <summary>
    /// 车辆试听成功
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TRIAL_CAR_BUY_SUCCESS = "trial_car_buy_success";

	/// <summary>
    /// 曝光对手的车
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_ENEMY_CAR_SHOW = "arena_enemy_car_show";
	/// <summary>
    /// 试用对手车辆按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_ENEMY_CAR_BTN = "arena_enemy_car_btn";
	/// <summary>
    /// 对手车辆购买按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_ENEMY_CAR_BUY_BTN = "arena_enemy_car_buy_btn";
	/// <summary>
    /// 对手车辆购买成功统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_ENEMY_CAR_BUY_SUCCESS = "arena_enemy_car_buy_success";

	/// <summary>
    /// 每日打点 白金会员购买按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string PLATINUM_MEMBER_BUY_BTN = "platinum_member_buy_btn";
	/// <summary>
    ///  白金会员购买成功统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string PLATINUM_MEMBER_BUY_SUCCESS = "platinum_member_buy_success";

	/// <summary>
    /// 钻石会员购买按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string DIAMOND_MEMBER_BUY_BTN = "diamond_member_buy_btn";
	/// <summary>
    /// 钻石会员购买成功统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string DIAMOND_MEMBER_BUY_SUCCESS = "diamond_member_buy_success";
	#endregion

	#region Stay Time Statistical
	/// <summary>
    /// ralnoNia Logo界面
    /// 停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RALNONIA_LOGO_STAY = "ralnonia_logo_stay";
	/// <summary>
    /// 登录界面
    /// 停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LOGIN_STAY = "login_stay";


	/// <summary>
    /// 活动界面
    ///停留时长（通用，包含：充值、首充返现、第七甲返钻）
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ACTIVITY_STAY = "activity_stay";

	/// <summary>
    /// 任务界面
    /// 停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string TASK_STAY = "task_stay";

	//设置界面
	/// <summary>
    /// 设置界面停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string OPTION_STAY = "option_stay";

	//购买界面停留时长
	/// <summary>
    /// 购买界面-购买体力-停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ADD_STRENGTH_STAY = "add_strength_stay";
	/// <summary>
    /// 购买界面-购买金币-停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string COIN_COMMODITY_STAY = "coin_commodity_stay";
	/// <summary>
    /// 购买界面-购买钻石-停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string DIAMOND_COMMODITY_STAY = "diamond_commodity_stay";

	/// <summary>
    /// 个人信息界面
    /// 停留时长
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string USER_INFO_STAY = "user_info_stay";

	//车库界面
	/// <summary>
    /// 车库界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GARAGE_STAY = "garage_stay";


	/// <summary>
    /// 宙斯界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_MAIN_STAY = "arena_main_stay";

	/// <summary>
    /// 宙斯周排名界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_WEEK_STAY = "arena_week_stay";

	/// <summary>
    /// 宙斯-车辆选择界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_CAR_STAY = "arena_car_stay";

	/// <summary>
    /// 宙斯-赛前商店界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_RACE_SHOP_STAY = "arena_race_shop_stay";
	/// <summary>
    /// 宙斯-匹配界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string ARENA_MATCH_STAY = "arena_match_stay";


	/// <summary>
    /// 标准赛界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_RACE_STAY = "normal_race_stay";

	/// <summary>
    /// 标准赛车辆选择界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_CAR_STAY = "normal_car_stay";
	/// <summary>
    /// 标准赛赛前商店界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_RACE_SHOP_STAY = "normal_race_shop_stay";
	/// <summary>
    /// 标准赛日界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string NORMAL_DAY_RANK_STAY = "normal_day_rank_stay";

	/// <summary>
    ///  夺宝赛界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RALLY_MAIN_STAY = "rally_main_stay";
	/// <summary>
    /// 夺宝赛周界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RALLY_WEEK_STAY = "rally_week_stay";
	/// <summary>
    /// 夺宝赛车辆选择界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RALLY_CAR_STAY = "rally_car_stay";
	/// <summary>
    /// 夺宝赛赛前商店界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RALLY_RACE_SHOP_STAY = "rally_race_shop_stay";


	/// <summary>
    /// VIP界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string VIP_STAY = "vip_stay";


	/// <summary>
    /// 天梯界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_MAIN_STAY = "ladder_main_stay";

	/// <summary>
    /// 天梯车辆选择界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_CAR_STAY = "ladder_car_stay";
	/// <summary>
    /// 天梯赛前商店界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_RACE_SHOP_STAY = "ladder_race_shop_stay";
	/// <summary>
    /// 天梯匹配界面
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_MATCH_STAY = "ladder_match_stay";
	#endregion

	/// <summary>
    /// 来电获得宙斯卡
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string GET_CAR = "get_car";

	/// <summary>
    /// 关于红包的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RedEnvelope_Click_Times = "redEnvelope_click_times";
	/// <summary>
    /// 关于红包的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RedEnvelope_Show_Count = "redEnvelope_show_count";
	/// <summary>
    /// 关于红包的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RedEnvelope_Exchange_Count = "redEnvelope_exchange_count";

	/// <summary>
    /// 随机礼包获得宙斯卡的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string RandomGift_Open_Times = "randomGift_open_times";
	/// <summary>
	/// Numbered variants of RandomGift_Open_Times. The suffix is part of the key, so each numbered
	/// gift is counted separately from the base key and from the others.
	/// </summary>
	public const string RandomGift_Open_Times1 = "randomGift_open_times1";
	public const string RandomGift_Open_Times2 = "randomGift_open_times2";
	public const string RandomGift_Open_Times3 = "randomGift_open_times3";
	public const string RandomGift_Open_Times4 = "randomGift_open_times4";
	public const string RandomGift_Open_Times5 = "randomGift_open_times5";
	public const string RandomGift_Open_Times6 = "randomGift_open_times6";
	public const string RandomGift_Open_Times7 = "randomGift_open_times7";

	/// <summary>
    /// 注册界面-领取礼包的统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string YYB_GIFT_BTN = "yyb_gift_btn";

	/// <summary>
    /// 天梯赛车选择-“下一步”按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_RACE_NEXT_BTN = "ladder_race_next_btn";
	#region LADDER_VIEW
	/// <summary>
    /// 天梯赛车选择-返回按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_BACK_BTN = "ladder_back_btn";
	/// <summary>
    /// 天梯车辆界面-“下一步”按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_CAR_NEXT_BTN = "ladder_car_next_btn";
	/// <summary>
    /// 天梯车辆界面-“去升级”按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_CAR_UPGRADE_BTN = "ladder_car_upgrade_btn";
	/// <summary>
    /// 天梯车辆界面-返回按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_CAR_BACK_BTN = "ladder_car_back_btn";

	/// <summary>
	/// 天梯车辆界面-购买Buff统计
	/// </summary>
	/// <param name="value"></param>
	public const string LADDER_BUY_BUFF_BTN = "ladder_buy_buff_btn";
	/// <summary>
	/// 天梯车辆界面-购买燃料统计
	/// </summary>
	/// <param name="value"></param>
	public const string LADDER_BUY_FUEL_BTN = "ladder_buy_fuel_btn";
	/// <summary>
	/// 天梯车辆界面-购买氮气统计
	/// </summary>
	/// <param name="value"></param>
	public const string LADDER_BUY_NITRO_BTN = "ladder_buy_nitro_btn";
	#endregion

	#region LADDER_MATCH_VIEW
	/// <summary>
    /// 天梯比赛匹配成功开始
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_MATCH_START = "ladder_match_start";
	#endregion
	#region LADDER_RESULT_VIEW
	/// <summary>
    /// 天梯赛前商店-返回按钮
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_RACE_SHOP_BACK_BTN = "ladder_race_shop_back_btn";

	/// <summary>
    /// 天梯结算界面-认输批评按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_ADMIT_LOSE_BTN = "ladder_admit_lose_btn";

	/// <summary>
    ///  天梯结算界面-“再练一局”按钮统计
    /// </summary>
    /// <param name="value"></param>
    /// 
	public const string LADDER_REMATCH_BTN = "ladder_rematch_btn";
	#endregion

	/// <summary>
	/// 比赛结束界面获得的天梯荣誉
	/// </summary>
	/// <param name="value"></param>
	public const string LADDER_GET_HONOR = "ladder_get_honor";

	/// <summary>
	/// 天梯晋级
	/// </summary>
	public const string LADDER_PHASE_UP = "ladder_phase_up";

	#region user_info Related Stat

	/// <summary>
	/// 点击个人信息界面编辑按钮，弹出弹窗的统计
	/// </summary>
    /// <param name="value"></param>
    /// 
	public const string USER_CHANGE_NAME_BTN = "user_change_name_btn";
	/// <summary>
	/// 点击改名弹窗中随机名称按钮统计
	/// </summary>
    /// <param name="value"></param>
    /// 
	public const string RANDOM_NAME_BTN = "random_name_btn";
	/// <summary>
	/// 点击改名弹窗中确认按钮统计
	/// </summary>
    /// <param name="value"></param>
    /// 
	public const string CHANGE_NAME_BTN = "change_name_btn";
	/// <summary>
	/// 改名成功统计
	/// </summary>
    /// <param name="value"></param>
    /// 
	public const string CHANGE_NAME_SUCCESS = "change_name_success";

	/// <summary>
	/// 打点个人信息界面-选择排名显示事件中消耗的荣耀
	/// </summary>
    /// <param name="value"></param>
    /// 
	public const string COST_HONOR = "cost_honor";
	#endregion

	#region HonorStore Relative Stat
	/// <summary>
	/// 打点打开荣誉商店频度
	/// 打点进入荣耀兑换频度曝光
	/// </summary>
    /// <param name="value"></param>
    /// 
	public const string HONOR_EXCHANGE = "honor_exchange";
	#endregion

	/// <summary>
	/// Logged when a prop car is hit in endless mode.
	/// </summary>
	public const string ENDLESS_PROPCAR_COLLISION = "endless_propcar_collision";
}
