/// <summary>
/// Shared constants for the SDK layer: preference keys, login and ad-view codes, the keys and
/// values of callback result dictionaries, sound states and ad placement identifiers.
/// </summary>
public class HSDKFlag
{
    /// <summary>
    /// Each preference key's string equals its constant name.
    /// </summary>
    public const string DEBUG_PREFS_SNS = "DEBUG_PREFS_SNS";
    public const string DEBUG_PREFS_PLAYER_ID = "DEBUG_PREFS_PLAYER_ID";
    public const string PREFS_SNS_AUTHENTICATED = "PREFS_SNS_AUTHENTICATED";

    /// <summary>
    /// Login types share the 100–103 range with the ad-view codes below, so an int alone does not
    /// say which group it belongs to.
    /// </summary>
    public const int LOGIN_TYPE_GUEST = 100;
    public const int LOGIN_TYPE_WEIXIN = 101;
    public const int LOGIN_TYPE_QQ = 102;
    public const int LOGIN_TYPE_MSDK_QUICKLY_LOGIN = 103;


    public const int SHOW_FLOAT_AD_VIEW = 100;
    public const int HIDE_FLOAT_AD_VIEW = 101;
    public const int SHOW_START_AD_VIEW = 102;
    public const int SHOW_PAUSE_AD_VIEW = 103;

    //http callback keys
    public const string MSG_STATUS_KEY = "STATUS";  //callback key
    /// <summary>
    /// HCallbackHelper.CheckTimeOut builds its timeout result as STATUS = "Error" with REASON =
    /// "Timeout".
    /// </summary>
    public const string MSG_STATUS_OK = "OK";  //OK status
    public const string MSG_STATUS_ERROR = "Error";  //Error status
    public const string MSG_ID_KEY = "ID"; //callback key
    public const string MSG_CHANNEL_KEY = "CHANNEL"; //callback key
    public const string MSG_REASON_KEY = "REASON";  //error reason key
    public const string MSG_REASON_CANCEL = "Cancel";  //error reason Cancel
    public const string MSG_REASON_TIMEOUT = "Timeout";  //error reason Timeout
    public const string MSG_USER_OPENID_KEY = "OPENID";  //userInfo key
    public const string MSG_USER_NAME_KEY = "NAME";  //userInfo key
    public const string MSG_USER_URL_KEY = "URL";  //userInfo key
    public const string MSG_USER_DATA_KEY = "DATA"; //userInfo key

    /// <summary>
    /// Sound states start at 1, so 0 matches none of them.
    /// </summary>
    public const int SOUND_STATUS_ON = 1;
    public const int SOUND_STATUS_OFF = 2;
    public const int SOUND_STATUS_DEFAULT = 3; //初始状态

    /// <summary>
    /// Ad placement identifiers; each is a distinct string except the two race-end constants below.
    /// </summary>
    public const string AD_HOME_GIFT = "YOUR_AD_UNIT_ID_HOME_GIFT";
    public const string AD_LEVEL_REVIVE = "YOUR_AD_UNIT_ID_LEVEL_REVIVE";
    public const string AD_FREE_LIVE = "YOUR_AD_UNIT_ID_FREE_LIVE";
    public const string AD_COIN_DOUBLE = "YOUR_AD_UNIT_ID_COIN_DOUBLE";
    public const string AD_RACESHOP_GIFT = "YOUR_AD_UNIT_ID_RACESHOP_GIFT";
    public const string AD_TURNTABLE = "YOUR_AD_UNIT_ID_TURNTABLE";
    public const string AD_OPEN_CHEST = "YOUR_AD_UNIT_ID_OPEN_CHEST";
    public const string AD_GAME_FINISH = "YOUR_AD_UNIT_ID_GAME_FINISH";
    public const string AD_GAME_PAUSE = "YOUR_AD_UNIT_ID_GAME_PAUSE";
    public const string AD_GAME_TO_MAP = "YOUR_AD_UNIT_ID_GAME_TO_MAP";
    public const string AD_LEAGUE_TICKET = "YOUR_AD_UNIT_ID_LEAGUE_TICKET";
    /// <summary>
    /// AD_NORMAL_END and AD_ARENA_END hold the same string, so code comparing values cannot tell
    /// the normal and arena race-end placements apart.
    /// </summary>
    public const string AD_NORMAL_END = "YOUR_AD_UNIT_ID_RACE_END";
    public const string AD_ARENA_END = "YOUR_AD_UNIT_ID_RACE_END";
    public const string AD_GET_CAR = "YOUR_AD_UNIT_ID_GET_CAR";
    public const string AD_LEVEL_REVIVE_ENDLESS = "YOUR_AD_UNIT_ID_LEVEL_REVIVE_ENDLESS";//无限模式复活

    /// <summary>
    /// This is a separate value from AD_GAME_PAUSE; the two strings differ.
    /// </summary>
    public const string AD_GAME_VIDEO_PAUSE = "YOUR_AD_UNIT_ID_GAME_VIDEO_PAUSE";
}
