/*
 * Holds the game's settings and switches: the server addresses, the release and debug flags and
 * the feature switches that the managers read. The values come from one plain settings file
 * shipped with the game (Resources/GlobalConfig.json); a switch missing from it keeps its default.
 * MyDebugLog writes to the Unity log by severity; normal and warning lines only when bDebugLog is on.
 */
using System.Collections.Generic;
using UnityEngine;

public class GlobalConfig
{
    private static readonly Dictionary<string, object> s_Settings = LoadSettings();

    public static string server_base_url = GetString("server_base_url", "");
    public static string order_check_url = GetString("order_check_url", "");
    public static string SERVER_RESOURCE_URL = GetString("SERVER_RESOURCE_URL", "");
    public static string ORDER_RSA_PUBLISH_KEY = GetString("ORDER_RSA_PUBLISH_KEY", "");

    public static bool bReleaseVersion = GetBool("bReleaseVersion", true);
    public static bool bDebugLog = GetBool("bDebugLog", false);
    public static bool isOperatorVersion = GetBool("isOperatorVersion", false);
    public static bool IsUpdateCDN = GetBool("IsUpdateCDN", false);
    public static bool IsLocalXinGe = GetBool("IsLocalXinGe", true);
    public static bool IsShowNotificationTime = GetBool("IsShowNotificationTime", false);
    public static bool m_bIsOpenNotification = GetBool("m_bIsOpenNotification", true);
    public static bool m_isHasVedioAd = GetBool("m_isHasVedioAd", true);
    public static bool m_bIsOpenBug = GetBool("m_bIsOpenBug", false);
    public static bool m_bUseLocalConfig = GetBool("m_bUseLocalConfig", false);
    public static bool m_bIsUseServerURLConfig = GetBool("m_bIsUseServerURLConfig", true);
    public static bool m_bIsYingyongbaoSDK = GetBool("m_bIsYingyongbaoSDK", false);

    /// <summary>
    /// The free (unlocked) build: starts false; only the settings page's hidden switch changes it.
    /// </summary>
    public static bool m_bFreeVersion = false;

    /// <summary>
    /// Platform id sent to the server: 1 iOS, 2 Android, 3 H5.
    /// </summary>
    public static int GetPlatformId
    {
        get { return Application.platform == RuntimePlatform.IPhonePlayer ? 1 : 2; }
    }

    public static string ChannelId
    {
        get { return GetString("ChannelId", "0"); }
    }

    public static string GetVersion
    {
        get { return Application.version; }
    }

    public static void MyDebugLog(string msg, Log_Type type = Log_Type.Normal)
    {
        switch (type)
        {
            case Log_Type.Error:
                Debug.LogError(msg);
                break;
            case Log_Type.Warning:
                if (bDebugLog) Debug.LogWarning(msg);
                break;
            default:
                if (bDebugLog) Debug.Log(msg);
                break;
        }
    }

    private static Dictionary<string, object> LoadSettings()
    {
        TextAsset asset = Resources.Load<TextAsset>("GlobalConfig");
        Dictionary<string, object> settings = asset == null ? null : MiniJSON.Json.Deserialize(asset.text) as Dictionary<string, object>;
        return settings ?? new Dictionary<string, object>();
    }

    private static string GetString(string key, string defaultValue)
    {
        object value;
        return s_Settings.TryGetValue(key, out value) && value != null ? value.ToString() : defaultValue;
    }

    private static bool GetBool(string key, bool defaultValue)
    {
        object value;
        return s_Settings.TryGetValue(key, out value) && value is bool ? (bool)value : defaultValue;
    }
}
