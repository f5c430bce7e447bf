/*
 * A static facade that the rest of the game calls for platform services such as login, sharing,
 * payment, ads, analytics logging, QR codes, BBS and local notifications. Init must run first: it
 * creates the Android implementation held in sdk and initialises it. Almost every member forwards
 * its arguments unchanged to sdk without a null check. Only DlogCustomEventFlow filters its input,
 * and only SetNotification and RemoveAllActiveNotification tolerate a missing Init. The only logic
 * beyond forwarding is OnInvited, which raises the onInvited event, and onLoginResult, which turns
 * a result dictionary into success or failure calls on SkyNetSDKController.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class HSDKManager
{

    /// <summary>
    /// Keys and values of the result dictionaries that platform callbacks receive; HSDK_Android_SNS
    /// compares STATUS against MSG_STATUS_OK.
    /// </summary>
    public const string MSG_STATUS_KEY = "STATUS";
    public const string MSG_STATUS_OK = "OK";
    public const string MSG_STATUS_ERROR = "Error";
    public const string MSG_ID_KEY = "ID";
    public const string MSG_REASON_KEY = "REASON";
    public const string MSG_DATA_KEY = "DATA";

    /// <summary>
    /// Written only by onLoginResult from the DATA entry; GetVersion does not read it and asks the
    /// platform every time.
    /// </summary>
    private static string _version = string.Empty;
    /// <summary>
    /// Subscribers receive the user id passed to OnInvited; left null when nobody subscribes.
    /// </summary>
    public static System.Action<string> onInvited;
    public static HSDK_Android_SNS snsSDK
    {
        get { return _snsSDK; }
    }

    /// <summary>
    /// Backing field exposed read-only through snsSDK; nothing in this class assigns it.
    /// </summary>
    private static HSDK_Android_SNS _snsSDK;
    /// <summary>
    /// Platform implementation behind every forwarding member; null until Init runs.
    /// </summary>
    private static IHSDK sdk;

    /// <summary>
    /// Each call builds a new HSDK_Android, so calling Init twice replaces sdk with a fresh
    /// instance that fetches its Java objects again.
    /// </summary>
    public static void Init()
    {
        sdk = new HSDK_Android();
        sdk.Init();
    }

    /// <summary>
    /// DATA, when present, is stored before STATUS is examined. With STATUS "OK" the ID entry must
    /// also be present, because it is read without a ContainsKey check. Every entry is cast to
    /// string, so a non-string value throws InvalidCastException.
    /// </summary>
    private static void onLoginResult(Dictionary<String, object> dict)
    {
        if (dict.ContainsKey(MSG_DATA_KEY))
        {
            _version = (string)dict[MSG_DATA_KEY];
        }
        if (dict.ContainsKey(MSG_STATUS_KEY))
        {
            string status = (string)dict[MSG_STATUS_KEY];
            // Any status other than exactly "OK", including "Error", is reported as a failure with
            // an empty reason.
            if (status.Equals(MSG_STATUS_OK))
            {
                string idStr = (string)dict[MSG_ID_KEY];
                SkyNetSDKController.Instance.OnLoginSuccess(idStr);
            }
            else
            {
                SkyNetSDKController.Instance.OnLoginFailure(string.Empty);
            }
        }
        else
        {
            // With STATUS missing, neither OnLoginSuccess nor OnLoginFailure is called, so nothing
            // waiting on the controller hears back; only a log line is written.
            BuglyAgent.PrintLog(LogSeverity.LogError, "IOS SDK登录异常，既没成功也没失败");
        }
    }

    #region 广告SDK接口
    /// <summary>
    /// The Android implementation ignores repeat calls, and IsVedioCached answers false until this
    /// has run once.
    /// </summary>
    public static void InitAdvertisement()
    {
        sdk.InitAdvertisement();
    }

    public static bool IsNativeInited()
    {
        return sdk.IsNativeInited();
    }

    public static void InitBuglySDK()
    {
        sdk.InitBuglySDK();
    }
    #endregion

    public static string GetVersion()
    {
        return sdk.GetVersion();
    }

    /// <summary>
    /// The callback goes to the platform implementation, which registers it under an id; the result
    /// does not pass through onLoginResult.
    /// </summary>
    public static void Login(BFCallback callBack)
    {
        sdk.Login(callBack);
    }

    public static int GetSoundStatus()
    {
        return sdk.GetSoundStatus();
    }

    public static void OnGamePause()
    {
        sdk.OnGamePause();
    }

    public static string GetChannelId()
    {
        return sdk.GetChannelId();
    }

    public static bool IsTraditionalChinese()
    {
        return sdk.IsTraditionalChinese();
    }

    public static void CallPhone(string phoneNumber)
    {
        sdk.CallPhone(phoneNumber);
    }

    public static bool IsWXAppInstalled()
    {
        return sdk.IsWXAppInstalled();
    }

    /// <summary>
    /// The two ShareQQ overloads differ only by the trailing url, which is forwarded as an extra
    /// native argument.
    /// </summary>
    public static void ShareQQ(BFCallback callback, string title, string content, Byte[] img, bool isShareToTimeline)
    {
        sdk.ShareQQ(callback, title, content, img, isShareToTimeline);
    }

    public static void ShareQQ(BFCallback callback, string title, string content, Byte[] img, bool isShareToTimeline, string url)
    {
        sdk.ShareQQ(callback, title, content, img, isShareToTimeline, url);
    }

    public static void QQInvite(BFCallback callback, string type)
    {
        sdk.QQInvite(callback, type);
    }

    public static void ShareWeChat(BFCallback callback, string title, string content, string desc, Byte[] img, bool isShareToTimeline)
    {
        sdk.ShareWeChat(callback, title, content, desc, img, isShareToTimeline);
    }

    public static void ShareWeChat(BFCallback callback, string title, string content, string desc, Byte[] img, bool isShareToTimeline, string url)
    {
        sdk.ShareWeChat(callback, title, content, desc, img, isShareToTimeline, url);
    }

    public static void ShareWeChat(BFCallback callback)
    {
        sdk.ShareWeChat(callback);
    }

    public static void WeChatInvite(BFCallback callback, string type)
    {
        sdk.WeChatInvite(callback, type);
    }

    /// <summary>
    /// Does nothing when there are no subscribers, so calling it before anyone subscribes is
    /// harmless and the id is dropped.
    /// </summary>
    public static void OnInvited(string userId)
    {
        if (onInvited != null)
        {
            onInvited(userId);
        }
    }



    public static void GetWeChatUserInfo(BFCallback callback)
    {
        sdk.GetWeChatUserInfo(callback);
    }

    public static void ShowExit(BFCallback callBack)
    {
        sdk.ShowExit(callBack);
    }

    public static int GetSimCardOperator()
    {
        return sdk.GetSimCardOperator();
    }

    /// <summary>
    /// Goes straight to the platform; HSDK_Android_SNS.Pay wraps this same IHSDK.Pay with link and
    /// token-expiry handling.
    /// </summary>
    public static void Pay(BFCallback callback, string id)
    {
        sdk.Pay(callback, id);
    }

    public static void ShowRedeemView(BFCallback callback)
    {
        sdk.ShowRedeemView(callback);
    }

    /// <summary>
    /// On Android this and CheckPurchasedItems answer at once with STATUS "Error", before the call
    /// returns.
    /// </summary>
    public static void QuerySubscription(BFCallback callback)
    {
        sdk.QuerySubscription(callback);
    }

    public static void CheckPurchasedItems(BFCallback callback)
    {
        sdk.CheckPurchasedItems(callback);
    }

    /// <summary>
    /// Returns whatever bytes the platform produces; width and height are not checked here.
    /// </summary>
    public static byte[] CreateQRCode(string content, int width, int height)
    {
        return sdk.CreateQRCode(content, width, height);
    }

    public static void ScanQRCode(BFCallback callback)
    {
        sdk.ScanQRCode(callback);
    }

    public static void SearchNearby(BFCallback callback, int radius, bool isNearToFar, int pageIndex, int pageSize)
    {
        sdk.SearchNearby(callback, radius, isNearToFar, pageIndex, pageSize);
    }

    /// <summary>
    /// The Dlog methods pass their integers unchecked to the platform logging object, so range and
    /// meaning rules live on the native side.
    /// </summary>
    public static void DlogMoneyFlow(int level, int iMoneyType, int iMoney, int afterMoney, int addOrReduce, int reason, int subReason, string extStr1)
    {
        sdk.DlogMoneyFlow(level, iMoneyType, iMoney, afterMoney, addOrReduce, reason, subReason, extStr1);
    }

    public static void DlogItemMoneyFlow(int iGoodsType, int iGoodsId, int count, int iMoney, int level, int moneyType, string extStr1)
    {
        sdk.DlogItemMoneyFlow(iGoodsType, iGoodsId, count, iMoney, level, moneyType, extStr1);
    }
    public static void DlogItemFlow(int iGoodsType, int iGoodsId, int afterCount, int count, int reason, int subReason, int isAdd, string extStr1)
    {
        sdk.DlogItemFlow(iGoodsType, iGoodsId, afterCount, count, reason, subReason, isAdd, extStr1);
    }

    public static void DlogSnsFlow(int recNum, int count, int sNSType, int sNSSubType, string extStr1)
    {
        sdk.DlogSnsFlow(recNum, count, sNSType, sNSSubType, extStr1);
    }

    public static void DlogRoundFlow(int battleID, int battleType, int roundScore, int roundTime, int result, int rank, int gold, string extStr1)
    {
        sdk.DlogRoundFlow(battleID, battleType, roundScore, roundTime, result, rank, gold, extStr1);
    }

    /// <summary>
    /// A null or empty eventId drops the event before it reaches the platform; extStr1 defaults to
    /// an empty string for callers that omit it.
    /// </summary>
    public static void DlogCustomEventFlow(string eventId, string eventParam, string eventParamValue, string extStr1 = "")
    {
        if (String.IsNullOrEmpty(eventId))
        {
            return;
        }

        sdk.DlogCustomEventFlow(eventId, eventParam, eventParamValue, extStr1);
    }

    public static void DlogLoadingCompleted(int loadingTime)
    {
        sdk.DlogLoadingCompleted(loadingTime);
    }

    public static bool IsVedioCached(string blockId)
    {
        return sdk.IsVedioCached(blockId);
    }

    public static void ShowVideo(BFCallback callback, string blockId)
    {
        sdk.ShowVideo(callback, blockId);
    }

    public static void ShowInterstitialAd(string blockId)
    {
        sdk.ShowInterstitialAd(blockId);
    }

    /// <summary>
    /// On Android this answers false, and the broadcast members below have no effect there.
    /// </summary>
    public static bool IsSupportLive()
    {
        return sdk.IsSupportLive();
    }
    public static void StartBroadcasting(BFCallback callback)
    {
        sdk.StartBroadcasting(callback);
    }
    public static void PauseBroadcast()
    {
        sdk.PauseBroadcast();
    }
    public static void ResumeBroadcast()
    {
        sdk.ResumeBroadcast();
    }
    public static bool IsBroadcastPaused()
    {
        return sdk.IsBroadcastPaused();
    }
    public static bool IsBroadcasting()
    {
        return sdk.IsBroadcasting();
    }
    public static void StopBroadcastWithHandler(BFCallback callback)
    {
        sdk.StopBroadcastWithHandler(callback);
    }

    public static void CopyToClipboard(string content)
    {
        sdk.CopyToClipboard(content);
    }

    #region bbs sdk接口
    /// <summary>
    /// The Android implementation gives every BBS member an empty body, so on that platform these
    /// calls do nothing and BBS_GetBbsNoticeCount never calls back.
    /// </summary>
    public static void BBS_StartBbsSdkMain()
    {
        sdk.BBS_StartBbsSdkMain();
    }
    /// <summary>
    /// Forwards to the platform implementation, which delivers the notice count through callback.
    /// </summary>
    public static void BBS_GetBbsNoticeCount(BFCallback callback)
    {
        sdk.BBS_GetBbsNoticeCount(callback);
    }
    public static void BBS_ShowGameStageComment(int gameStage)
    {
        sdk.BBS_ShowGameStageComment(gameStage);
    }
    public static void BBS_EnterBbsNotice(string noticeID)
    {
        sdk.BBS_EnterBbsNotice(noticeID);
    }
    public static void BBS_ShowEntrance()
    {
        sdk.BBS_ShowEntrance();
    }
    public static void BBS_SetEntranceShowFlag(bool flag)
    {
        sdk.BBS_SetEntranceShowFlag(flag);
    }
    public static void BBS_Clear()
    {
        sdk.BBS_Clear();
    }
    #endregion

    public static void SetAllNotification()
    {
        
    }
    /// <summary>
    /// Returns silently when Init has not run, so it can be called at any point in start-up.
    /// </summary>
    public static void SetNotification(int delay, string title, string message, string sound, bool isRepeatDay)
    {
        if (sdk == null)
        {
            return;
        }
        sdk.SetNotification(delay, title, message, sound, isRepeatDay);
    }
    
    /// <summary>
    /// Makes no platform call even after Init; on Android, active notifications are cleared inside
    /// HSDK_Android.Init instead.
    /// </summary>
    public static void RemoveAllActiveNotification()
    {
        if (sdk == null)
        {
            return;
        }
    }

    /// <summary>
    /// On Android the implementation has an empty body.
    /// </summary>
    public static void ShowReview()
    {
        sdk.ShowReview();
    }
}
