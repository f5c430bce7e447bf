/*
 * Reports the commercial and feature events (DataStatisticsMgr, purchases, elf upgrades) to the
 * SDK's data log, and sets the push service's local notifications, which fire at a given date and
 * time, through the SDK's notifications.
 */
using System;
using System.Globalization;

public class DsTrack
{
    public static void MyCustomEventFlow(string eventId, string eventParam, string eventParamValue, string extStr1 = "")
    {
        HSDKManager.DlogCustomEventFlow(eventId, eventParam, eventParamValue, extStr1);
    }

    /// <summary>
    /// date is yyyyMMdd, hour HH and min mm, in local time; a time already past is not set.
    /// </summary>
    public static void XGAddLocalNotification(string title, string content, string date, string hour, string min)
    {
        DateTime fireTime;
        if (!DateTime.TryParseExact(date + hour + min, "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out fireTime))
        {
            GlobalConfig.MyDebugLog("XGAddLocalNotification bad time: " + date + " " + hour + ":" + min, Log_Type.Error);
            return;
        }
        int delay = (int)(fireTime - DateTime.Now).TotalSeconds;
        if (delay <= 0)
        {
            return;
        }
        HSDKManager.SetNotification(delay, title, content, string.Empty, false);
    }

    public static void XGClearLocalNotification()
    {
        HSDKManager.RemoveAllActiveNotification();
    }
}

/// <summary>
/// Trigger points of the commercial events.
/// </summary>
public enum DTrigger
{
    Level_Gaming_PackageUnlocked,
}

/// <summary>
/// Where a commercial event happened.
/// </summary>
public enum PLAY_SCENE
{
    main,
    game,
}

/// <summary>
/// The lottery's account events.
/// </summary>
public enum TD_Account_prefab_Enum
{
    Account_lottery,
    Account_lotterybuy,
    ChildAccount_lottery,
}
