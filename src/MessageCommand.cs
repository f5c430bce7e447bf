/// <summary>
/// Event names for the message bus. Each value equals its constant's name, so a sender and a
/// listener match only when they use the same constant. Renaming a value breaks any code that
/// listens by the literal string.
/// </summary>
public class MessageCommand{
	public const string UPDATE_ITEM = "UPDATE_ITEM";
	public const string UPDATE_PVP_ITEM = "UPDATE_PVP_ITEM";
	public const string UPDATE_WECHAT_INFO = "UPDATE_WECHAT_INFO";
	public const string SET_PET_PAGE_CENTER_ID = "SET_PET_PAGE_CENTER_ID";
	public const string SIGN_SUCCESS = "SIGN_SUCCESS";
	/// Newscene to update the interface.
	public const string UPDATE_SIGN_SCREEN = "UPDATE_SIGN_SCREEN";
	public const string GET_LUCKDRAW_RESULT = "GET_LUCKDRAW_RESULT";
	public const string UPDATE_NEARBY_INFO = "UPDATE_NEARBY_INFO";
	public const string UPDATE_GIFT_SHOP = "UPDATE_GIFT_SHOP";
	/// <summary>
	/// The misspelling is part of the value. Changing it splits any senders and listeners that
	/// still use the old string.
	/// </summary>
	public const string CHAGE_SHOP_TAB = "CHAGE_SHOP_TAB";

	/// Character page updates.
	public const string UPDATE_CHARACTER_PAGE = "UPDATE_CHARACTER_PAGE";
	public const string CLOSE_SCREEN = "CLOSE_SCREEN";
	/// Upgrade buildings.
	public const string UPGRADE_BUILDING_SUCCESS = "UPGRADE_BUILDING_SUCCESS";
	/// The upgrade building screen is hidden.
	public const string HIDE_UPGRADE_BUILDING_SCREEN = "HIDE_UPGRADE_BUILDING_SCREEN";
	/// Display to upgrade the building screen.
	public const string SHOW_UPGRADE_BUILDING_SCREEN = "SHOW_UPGRADE_BUILDING_SCREEN";
	/// Update for the day's screen.
	public const string UPDATE_DAILY_QUEST_SCREEN = "UPDATE_DAILY_QUEST_SCREEN";
	public const string UPDATE_SHOP_BANNER = "UPDATE_SHOP_BANNER";
	public const string UPDATE_LUCKY_STAR = "UPDATE_LUCKY_STAR";
	/// New player task progress.
	public const string UPDATE_NEW_PLAYER_TASK_PRO = "UPDATE_NEW_PLAYER_TASK_PRO";
	public const string UPDATE_NEW_PLAYER_TASK_ITEM = "UPDATE_NEW_PLAYER_TASK_ITEM";
	/// New players update page.
	public const string UPDATE_NEW_PLAYER_TASK_GRID = "UPDATE_NEW_PLAYER_TASK_GRID";
	public const string UPDATE_ACHIEVEMENT_ITEM = "UPDATE_ACHIEVEMENT_ITEM";
	/// Achievement page update.
	public const string UPDATE_ACHIEVEMENT_GRID = "UPDATE_ACHIEVEMENT_GRID";

	public const string UPDATE_LOTTERY_PAGE = "UPDATE_LOTTERY_PAGE";
	/// Update ticket NUM.
	public const string UPDATE_TICKET_NUM = "UPDATE_TICKET_NUM";
	/// For the share button.
	public const string UPDATE_SHARE_BTN = "UPDATE_SHARE_BTN";
	public const string GET_LUCKDRAW_DATA_SUCCESS = "GET_LUCKDRAW_DATA_SUCCESS";
	/// Update product ID.
	public const string UPDATE_PRODUCTID = "UPDATE_PRODUCTID";
	/// PVP shop purchase is successful.
	public const string PVPSHOP_BUY_SUCCESS = "PVPSHOP_BUY_SUCCESS";
	/// Unlock character.
	public const string UNLOCK_CHARCTER = "UNLOCK_CHARCTER";
	/// Unlocking pet.
	public const string UNLOCK_PET = "UNLOCK_PET";
	/// Bind weChat.
	public const string BIND_WECHAT_SUCCESS = "BIND_WECHAT_SUCCESS";
	/// <summary>
	/// The value keeps this spelling, so any listener keyed on the literal string still matches.
	/// </summary>
	public const string UPDATE_HIGHEST_SCROE = "UPDATE_HIGHEST_SCROE";
	/// Refresh score doubled state.
	public const string UPDATE_MAIN_SCORE_MULTIPLYPOINT = "UPDATE_MAIN_SCORE_MULTIPLYPOINT";
	public const string START_RUN = "START_RUN";
	/// Start of the guide of the hero pet manual attack.
	public const string GUIDE_PET_ATTACK_START = "GUIDE_PET_ATTACK_START";
	public const string FINISH_DAILY_TASK = "FINISH_DAILY_TASK";
	/// To upgrade characters.
	public const string UPGRADE_CHARACTER = "UPGRADE_CHARACTER";
	/// Get message gift box.
	public const string GET_BOX = "GET_BOX";
	public const string START_UNLOCK_SCENE_ANIM = "START_UNLOCK_SCENE_ANIM";
	public const string START_PLAY_BUILD_SUCCESS_EFFECT = "START_PLAY_BUILD_SUCCESS_EFFECT";

	public const string NEWBOSS_GET_HURT = "NEWBOSS_GET_HURT";
	public const string UPDATE_MY_PVP_INFO = "UPDATE_MY_PVP_INFO";
	public const string GET_GAMING_ITEM_IN_GAME = "GET_GAMING_ITEM_IN_GAME";
	/// <summary>
	/// This is the only value in mixed case. Keys are compared case-sensitively, so it must be used
	/// exactly as written.
	/// </summary>
	public const string Get_Exchange_Item = "Get_Exchange_Item";
}
