/*
 * Implements IHSDK on Android by calling Java methods through Unity's AndroidJavaObject bridge.
 * Init reads the current activity from UnityPlayer and fetches singleton managers for video ads,
 * interstitial ads, logging and BBS through their static getInstance. Most other members use these
 * objects without null checks, so Init must run first. Members that take a BFCallback register it
 * with HCallbackHelper and pass only the returned string id to Java. The channel id and the
 * native-init flag are cached after they are first read, and several members return fixed values
 * or have empty bodies.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HSDK_Android:IHSDK
{
    /// <summary>
    /// These Java handles stay null until Init and are reused for the lifetime of this instance.
    /// </summary>
    private AndroidJavaObject currentActivity;
    private AndroidJavaObject vedioAdManager;
    private AndroidJavaObject interstitalAdManager;
    private AndroidJavaObject dlogManager;
    private AndroidJavaObject bbsManager;
    /// <summary>
    /// Cache filled on the first GetChannelId call and never cleared.
    /// </summary>
    private string _channelId;
    /// <summary>
    /// Latches true: once native code reports it is initialised, IsNativeInited stops asking.
    /// </summary>
    private bool _isNativeInited;
    public void Init()
    {
        // Repeated Init calls on the same instance return here, so the managers are fetched only
        // once and notifications are cleared only once.
        if (currentActivity != null) return;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");

        // Each manager is the singleton returned by a static getInstance on its Java class, not a
        // new object.
        vedioAdManager = new AndroidJavaClass("np.dalnorex.horizonchase.VedioAdManager").CallStatic<AndroidJavaObject>("getInstance");
        interstitalAdManager = new AndroidJavaClass("np.dalnorex.horizonchase.InterstitalAdManager").CallStatic<AndroidJavaObject>("getInstance");
        dlogManager = new AndroidJavaClass("np.dalnorex.horizonchase.DlogManager").CallStatic<AndroidJavaObject>("getInstance");
        bbsManager = new AndroidJavaClass("np.dalnorex.horizonchase.BbsManager").CallStatic<AndroidJavaObject>("getInstance");

        // Clears all active local notifications as the last step of start-up, after the Java
        // objects exist.
        RemoveAllActiveNotification();
    }

    /// <summary>
    /// Set by the first InitAdvertisement; IsVedioCached checks it before touching vedioAdManager.
    /// </summary>
    private bool _adInited = false;
    public void InitAdvertisement()
    {
        // Repeat calls return without reaching native code, so native InitAdvertisement runs at
        // most once per instance.
        if (_adInited)
        {
            return;
        }
        currentActivity.Call("InitAdvertisement");
        _adInited = true;
    }

    /// <summary>
    /// Example: if the first call gets false from native code, it returns false, and the next call
    /// asks again; after native returns true once, later calls return true without a native call.
    /// </summary>
    public bool IsNativeInited()
    {
        if (!_isNativeInited)
        {
            _isNativeInited = currentActivity.Call<bool>("IsNativeInited");
        }
        return _isNativeInited;
    }

    public void InitBuglySDK()
    {
    }

    /// <summary>
    /// Fallback when native code returns a null or empty channel id.
    /// </summary>
    private const string TEST_CHANNEL = "TEST0000000";//测试用的默认渠道ID


    public string GetVersion()
    {
        string version = currentActivity.Call<string>("GetVersion");
        return version;
    }

    /// <summary>
    /// Both branches call native Init, not a login method, with a callback id. They differ only in
    /// the second argument to AddCallbackObjectToCallbackDictionary: 1 when Unity reports no
    /// network, 7 otherwise.
    /// </summary>
    public void Login(BFCallback callback)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 1);
            currentActivity.Call("Init", callBackID);
        }
        else
        {
            string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 7);
            currentActivity.Call("Init", callBackID);
        }
    }

    public int GetSoundStatus()
    {
        return currentActivity.Call<int>("GetSoundStatus");
    }

    public void OnGamePause()
    {
        currentActivity.Call("OnGamePause");
    }

    /// <summary>
    /// Example: if native returns "", _channelId becomes TEST_CHANNEL and is cached, so later calls
    /// return TEST_CHANNEL without asking native again; a non-empty id is cached the same way.
    /// </summary>
    public string GetChannelId()
    {
        if (String.IsNullOrEmpty(_channelId))
        {
            string channelID = currentActivity.Call<string>("GetChannelId");
            if (String.IsNullOrEmpty(channelID))
            {
                _channelId = TEST_CHANNEL;
            }
            else
            {
                _channelId = channelID;
            }
        }
        return _channelId;
    }

    public bool IsTraditionalChinese()
    {
        // Decided from Unity's system language alone; no native call is made.
        return Application.systemLanguage == SystemLanguage.ChineseTraditional;
    }

    public void CallPhone(string phoneNumber)
    {
        currentActivity.Call("CallPhone", phoneNumber);
    }

    public bool IsWXAppInstalled()
    {
        return currentActivity.Call<bool>("IsWXAppInstalled");
    }

    /// <summary>
    /// The callback is registered with 0 before the native call, and only the returned id string
    /// crosses to Java together with the share arguments.
    /// </summary>
    public void ShareQQ(BFCallback callback, string title, string content, Byte[] img, bool isShareToTimeline)
    {
        string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0);
        currentActivity.Call("ShareQQ", callBackID, title, content, img, isShareToTimeline);
    }

    public void ShareQQ(BFCallback callback, string title, string content, Byte[] img, bool isShareToTimeline, string url)
    {
        string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0);
        currentActivity.Call("ShareQQ", callBackID, title, content, img, isShareToTimeline, url);

    }

    public void QQInvite(BFCallback callback, string type)
    {
        string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0);
        currentActivity.Call("QQInvite", callBackID, type);
    }

    public void ShareWeChat(BFCallback callback, string title, string content, string desc, Byte[] img, bool isShareToTimeline)
    {
        string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0);
        currentActivity.Call("ShareWeChat", callBackID, title, content, desc, img, isShareToTimeline);
    }

    public void ShareWeChat(BFCallback callback, string title, string content, string desc, Byte[] img, bool isShareToTimeline, string url)
    {
        string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0);
        currentActivity.Call("ShareWeChat", callBackID, title, content, desc, img, isShareToTimeline, url);
    }
    /// <summary>
    /// Only the id is passed, so the Java side must accept a one-argument ShareWeChat overload.
    /// </summary>
    public void ShareWeChat(BFCallback callback)
    {
        string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0);
        currentActivity.Call("ShareWeChat", callBackID);
    }

    public void WeChatInvite(BFCallback callback, string type)
    {
        string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0);
        currentActivity.Call("WeChatInvite", callBackID, type);
    }

    public void GetWeChatUserInfo(BFCallback callback)
    {
        string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0);
        currentActivity.Call("GetWeChatUserInfo", callBackID);
    }

    public void ShowExit(BFCallback callback)
    {
        currentActivity.Call("ShowExit", HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0));
    }

    public int GetSimCardOperator()
    {
        return currentActivity.Call<int>("GetSimCardOperator");
    }

    public void Pay(BFCallback callback, string id)
    {
        // Registers the callback and passes its id followed by the product id.
        currentActivity.Call("Pay", HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0), id);
    }

	/// <summary>
	/// HSDKManager has no member that forwards here or to LedouPay.
	/// </summary>
	public void ChannelPay(BFCallback callback, string id, int payType)
	{
		currentActivity.Call("ChannelPay", HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0), id, payType);
	}

	public void LedouPay(BFCallback callback, string id, int methodId, float discount)
	{
		currentActivity.Call("LedouPay", HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0), id, methodId, discount);
	}

    public void ShowRedeemView(BFCallback callback)
    {
        currentActivity.Call("ShowRedeemView", HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0));
    }

    /// <summary>
    /// Calls back synchronously with only STATUS "Error" and no REASON entry, before this method
    /// returns; native code is not contacted.
    /// </summary>
    public void QuerySubscription(BFCallback callback)
    {
        Dictionary<String,object> dict = new Dictionary<String, object> { { "STATUS", "Error" } };
        callback(dict);
    }

    public void CheckPurchasedItems(BFCallback callback)
    {
        Dictionary<String, object> dict = new Dictionary<String, object> { { "STATUS", "Error" } };
        callback(dict);
    }

    public byte[] CreateQRCode(string content, int width, int height)
    {
        return currentActivity.Call<byte[]>("CreateQRCode", content, width, height);
    }

    public void ScanQRCode(BFCallback callback)
    {
        // ScanQRCode and SearchNearby register their callbacks with 10 rather than 0.
        currentActivity.Call("ScanQRCode", HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 10));
    }

    public void SearchNearby(BFCallback callback, int radius, bool isNearToFar, int pageIndex, int pageSize)
    {
        currentActivity.Call("SearchNearby", HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 10), radius, isNearToFar, pageIndex, pageSize);
    }

    public void DlogMoneyFlow(int level, int iMoneyType, int iMoney, int afterMoney, int addOrReduce, int reason, int subReason, string extStr1)
    {
        dlogManager.Call("DlogMoneyFlow", level, iMoneyType, iMoney, afterMoney, addOrReduce, reason, subReason, extStr1);
    }

    public void DlogItemMoneyFlow(int iGoodsType, int iGoodsId, int count, int iMoney, int level, int moneyType, string extStr1)
    {
        dlogManager.Call("DlogItemMoneyFlow", iGoodsType, iGoodsId, count, iMoney, level, moneyType, extStr1);
    }
    public void DlogItemFlow(int iGoodsType, int iGoodsId, int afterCount, int count, int reason, int subReason, int isAdd, string extStr1)
    {
        dlogManager.Call("DlogItemFlow", iGoodsType, iGoodsId, afterCount, count, reason, subReason, isAdd, extStr1);
    }

    public void DlogSnsFlow(int recNum, int count, int sNSType, int sNSSubType, string extStr1)
    {
        dlogManager.Call("DlogSnsFlow", recNum, count, sNSType, sNSSubType, extStr1);
    }

    public void DlogRoundFlow(int battleID, int battleType, int roundScore, int roundTime, int result, int rank, int gold, string extStr1)
    {
        dlogManager.Call("DlogRoundFlow", battleID, battleType, roundScore, roundTime, result, rank, gold,extStr1);
    }

    public void DlogCustomEventFlow(String eventId, String eventParam, String eventParamValue, String extStr1)
    {
        dlogManager.Call("DlogCustomEventFlow", eventId, eventParam, eventParamValue,extStr1);
    }

    public void DlogLoadingCompleted(int loadingTime)
    {
        dlogManager.Call("DlogLoadingCompleted", loadingTime);
    }

    /// <summary>
    /// Before InitAdvertisement this returns false without querying the video manager.
    /// </summary>
    public bool IsVedioCached(string blockId)
    {
        if (!_adInited)
        {
            return false;
        }
        bool cached = vedioAdManager.Call<bool>("IsVedioCached", blockId);
        return cached;
    }

    /// <summary>
    /// Unlike IsVedioCached, this does not check _adInited before calling the video manager.
    /// </summary>
    public void ShowVideo(BFCallback callback, string blockId)
    {
        string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(callback, 0);
        vedioAdManager.Call("ShowVideo", callBackID, blockId);
    }

    public void ShowInterstitialAd(string blockId)
    {
        interstitalAdManager.Call("ShowInterstitialAd", blockId);
    }








    /// <summary>
    /// Live broadcasting is answered with fixed values, and the broadcast members below have empty
    /// bodies, so StartBroadcasting and StopBroadcastWithHandler never invoke their callbacks.
    /// </summary>
    public bool IsSupportLive()
    {
        return false;
    }

    public void StartBroadcasting(BFCallback callback)
    {

    }

    public void PauseBroadcast()
    {

    }

    public void ResumeBroadcast()
    {

    }

    public bool IsBroadcastPaused()
    {
        return false;
    }

    public bool IsBroadcasting()
    {
        return false;
    }

    public void StopBroadcastWithHandler(BFCallback callback)
    {
    }

    /// <summary>
    /// A new Java helper is created on each call and passed the activity; Dispose releases the Java
    /// reference right after the copy.
    /// </summary>
    public void CopyToClipboard(string content)
    {
        AndroidJavaObject m_jo = new AndroidJavaObject("np.dalnorex.horizonchase.ClipboardTools");
        m_jo.Call("copyTextToClipboard", currentActivity, content);
        m_jo.Dispose();
    }

    #region bbs sdk接口
    /// <summary>
    /// Every BBS member is empty, so BBS_GetBbsNoticeCount never invokes its callback.
    /// </summary>
    public void BBS_StartBbsSdkMain()
    {
    }
    public void BBS_GetBbsNoticeCount(BFCallback callback)
    {
        
    }
    public void BBS_ShowGameStageComment(int gameStage)
    {
        
    }
    public void BBS_EnterBbsNotice(string noticeID)
    {
        
    }
    public void BBS_ShowEntrance()
    {
        
    }
    public void BBS_SetEntranceShowFlag(bool flag)
    {
       
    }
    public void BBS_Clear()
    {
    }
    #endregion

    /// <summary>
    /// Java class used by both notification methods through static calls.
    /// </summary>
    string localNotificationClassName = "np.dalnorex.horizonchase.notification.LocalNotificationsManager";
    public void SetNotification(int delay, string title, string message, string sound, bool isRepeatDay)
    {
        AndroidJavaClass jcLocalNotificationsManager = new AndroidJavaClass(localNotificationClassName);
        if (jcLocalNotificationsManager != null)
        {

            // 86400 equals the number of seconds in a day, matching isRepeatDay. It is passed as
            // an extra argument to SetRepeatingNotification; one-shot notifications call
            // SetNotification without it.
            if (isRepeatDay)
            {
                jcLocalNotificationsManager.CallStatic("SetRepeatingNotification", delay, title, message, sound, 86400);
            }
            else
            {
                jcLocalNotificationsManager.CallStatic("SetNotification", delay, title, message, sound);
            }
        }
    }


    public  void RemoveAllActiveNotification()
    {

        AndroidJavaClass jcLocalNotificationsManager = new AndroidJavaClass(localNotificationClassName);
        if (jcLocalNotificationsManager != null)
        {
            // Called from Init, so this runs once per instance, at start-up.
            jcLocalNotificationsManager.CallStatic("RemoveAllActiveNotifications");
        }
    }


    /// <summary>
    /// Empty body: requesting a review has no effect on Android.
    /// </summary>
    public void ShowReview()
    {
        
    }
}
