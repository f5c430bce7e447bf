/*
 * Forwards game requests to the Android activity by calling Java methods on it by name. Init
 * fetches that activity from UnityPlayer and starts the native SDK. IsEnabled gates almost every
 * later call: it needs currentActivity to be set and the native side to report that setup is
 * complete. Before that, or off Android, getters return defaults such as empty strings, false or
 * NoPreference, and actions do nothing. Purchase, restore and redeem results arrive as
 * dictionaries in the private on… handlers, which check STATUS and pass the outcome to
 * SkyNetSDKController.Instance. ChannelId and SimId are cached after the first query.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Everything is static; the public constructor makes an object with no instance state.
/// </summary>
public  class SkyNet
{

    /// <summary>
    /// These credentials go, with gameName, to the native initSkyNetSDK call in Init.
    /// </summary>
    public const string  game_id = "YOUR_GAME_ID";
    public const string api_key = "YOUR_API_KEY";
    public const string api_secret = "YOUR_API_SECRET";
    private const string gameName = "myvalvavan";

    /// <summary>
    /// Mirrors the integer that the native isSoundEnable returns, and NoPreference takes 3 by
    /// following ForceOff. A cast keeps any other integer as an unnamed value instead of failing.
    /// </summary>
    public enum SDKSoundSetting
    {
        ForceOn = 1,
        ForceOff =2, 
        NoPreference,  //3 
    }

    private static bool isInitialize = false;

    private static bool isSocialSDKDebugMode = false;

    /// <summary>
    /// The Unity player's activity, shared by all calls. It stays null off Android, so IsEnabled
    /// returns false and every forwarding method does nothing.
    /// </summary>
    public static AndroidJavaObject currentActivity = null;

    /// <summary>
    /// Built once, when the class is first used, from Unity's persistent data folder.
    /// </summary>
    public static string screen_shot_path = Application.persistentDataPath + "/ScreenShot.png";

    public SkyNet() { }

    /// <summary>
    /// 初始化SkyNet SDK
    /// </summary>
    public static void Init()
    {
        // Cleared first, so a repeated Init reads as unfinished until it reaches the end; off
        // Android it stays false.
        isInitialize = false;
        if (Application.platform != RuntimePlatform.Android) return;

        // Unity exposes the running activity as the static currentActivity field of UnityPlayer,
        // and every Call below looks up a Java method by name on that object.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        
        try
        {
            // A failure here is only logged and Init still finishes; IsEnabled later asks the
            // native side whether setup completed, instead of relying on this call.
            currentActivity.Call("initSkyNetSDK", game_id, api_key, api_secret, gameName, GlobalConfig.bDebugLog, GlobalConfig.m_bIsYingyongbaoSDK);
        }
        catch (System.Exception exception)
        {
            Debug.LogError("SkyNet.Init Exception: " + exception);
        }
        SkyNet.StartXinGe();
        isInitialize = true;
    }

    /// <summary>
    /// 登陆SkyNet SDK
    /// </summary>
    public static void Login()
    {
        // With no activity, Login returns silently and no login request is sent.
        if (null == currentActivity)
            return;
        try
        {
            currentActivity.Call("Login");
        }
        catch (System.Exception exception)
        {
            Debug.LogError("SkyNet.IsEnabled Exception: " + exception);
        }
    }

    /// <summary>
    /// 检查SDK是否可用
    /// </summary>

    public static bool IsEnabled() 
    {
        // Returns false both before Init and when the native check throws, so callers treat an
        // error as unavailable.
        if (null == currentActivity)
            return false;
        bool ret = false;
        try
        {
            ret = currentActivity.Call<bool>("IsSdkInitializeCompleted");
        }
        catch (System.Exception exception)
        {
            Debug.LogError("SkyNet.IsEnabled Exception: " + exception);
        }
        return ret;
    }

    /// <summary>
    /// debug log for SkyNet SDK
    /// </summary>
    public static void SkyNetDebugLog(string debugInfo)
    {
        // Nothing is sent unless debug logging is on and the SDK is enabled. The message goes only
        // to the native skyNetLog, not to Unity's console.
        if (GlobalConfig.bDebugLog)
        {
            debugInfo = "SkyNetDebugLog : "+debugInfo;
            if (IsEnabled())
            {
                currentActivity.Call("skyNetLog", debugInfo);
            }
        }
    }
    /// <summary>
    /// 同步购买信息 主要是为了恢复非consumable类型的订单
    /// </summary>
    public static void CheckPurchasedItems()
    {
        SkyNetDebugLog("SkyNet CheckPurchasedItems");
    }

    private static void onPurchasedItemsResult(Dictionary<string, System.Object> dict)
    {
        // STATUS must be present and a string, because the cast is unconditional; any value other
        // than OK counts as a failed restore.
        string statu = (string)dict["STATUS"];
        if (statu.Equals("OK"))
        {
            System.Object okObj = (System.Object)dict["DATA"];
            if (okObj != null)
            {
                Debug.LogError("++======onPurchasedItemsResult    type = " + okObj.GetType().ToString());
            }

            // DATA must be present and must be a list of objects. A null or empty list is reported
            // as a failed restore, not as a success with no items.
            List<System.Object> dataInfo = (List<System.Object>)dict["DATA"];
            if (dataInfo == null || dataInfo.Count == 0)
            {
                SkyNetSDKController.Instance.OnRestoredFail(string.Empty);
                return;
            }
            else
            {
                Debug.LogError("++======onPurchasedItemsResult    type = " + dataInfo[0].GetType().ToString());
                // Each entry is turned into its string form in order, so a list of two product
                // identifiers gives a two-element array.
                string[] restoreItems = new string[dataInfo.Count];
                for (int i = 0; i < dataInfo.Count; ++i)
                {
                    restoreItems[i] = dataInfo[i].ToString();
                }
                SkyNetSDKController.Instance.OnRestoreSuccess(restoreItems);
            }
        }
        else
        {
            SkyNetSDKController.Instance.OnRestoredFail(string.Empty);
        }
    }

    private static void onPurchaseProductResult(Dictionary<string, System.Object> dict)
    {
        // STATUS and ID must both be present strings, while DATA is optional.
        string statu = (string)dict["STATUS"];
        string ProductId = (string)dict["ID"];
        string strExteralInfo = string.Empty;
        if (dict.ContainsKey("DATA"))
        {
            strExteralInfo = (string)dict["DATA"];
        }

        // Only an exact, case-sensitive OK is a success, and the same ID goes to the controller on
        // either outcome.
        if (statu.Equals("OK"))
        {
            SkyNetSDKController.Instance.OnPurchasedSuccess(ProductId);
        }
        else
        {
            SkyNetSDKController.Instance.OnPurchasedFail(ProductId);
        }
    }
    
 
    /// <summary>
    /// purchase product.
    /// </summary>
    /// <param name="productID">Product ID(productCode).</param>
    public static void PurchaseProduct(string productID)
    {
        SkyNetDebugLog("SkyNet purchase product : " + productID+ " with normal pay");
        // When IsEnabled is false the request is dropped, and no success or failure callback
        // follows.
        if (IsEnabled())
        {
            currentActivity.Call("purchaseProduct", productID);
        }
    }


    /// <summary>
    /// 额外参数 web_data 服务器需要的额外信息
    /// </summary>
    public static void PurchaseProduct(string productID, string extral)
    {
        SkyNetDebugLog("SkyNet purchase product : " + productID + " with extral " + extral);
        if (IsEnabled())
        {
            // The Java side tells the overloads apart by their arguments: one string, two strings,
            // or an int followed by two strings.
            currentActivity.Call("purchaseProduct", productID, extral);
        }
    }

    /// <summary>
    /// Because extral defaults to an empty string, this overload always uses the three-argument
    /// native signature, even when no extra data is given.
    /// </summary>
    public static void PurchaseProduct(int payType,string productID, string extral = "")
    {
        SkyNetDebugLog("SkyNet purchase payType : "+payType+" with productID "+ productID + " extral "+extral);
        if (IsEnabled())
        {
            currentActivity.Call("purchaseProduct", payType, productID, extral);
        }
    }

    /// <summary>
    /// Cache for GetChannelId; an empty value means it has not been queried yet.
    /// </summary>
    public static string ChannelId = string.Empty;

    /// <summary>
    /// 获取渠道id
    /// </summary>
    public static string GetChannelId()
    {
        // Once set, the value is not queried again. An early call before the SDK is ready returns
        // TEST0000000 without caching it. A null or empty native answer is
        // queried again on the next call.
        if (string.IsNullOrEmpty(ChannelId))
        {
            if (IsEnabled())
            {
                ChannelId = currentActivity.Call<string>("getChannelId");
            }
            else
            {
                return "TEST0000000";
            }
        }
        return ChannelId;
    }

    /// <summary>
    /// 获得手机型号
    /// </summary>
    public static string getMobileModel()
    {
        // Returns empty when the SDK is unavailable. A native exception is not caught here and
        // reaches the caller.
        string mModel = string.Empty;
        if (IsEnabled())
        {
            mModel = currentActivity.Call<string>("getMobileModel");
        }
        return mModel;
    }

    public static string GetGameGlobalConfig()
    {
        string gameGlobalConfig = string.Empty;
        if (IsEnabled())
        {
            gameGlobalConfig = currentActivity.Call<string>("getGameGlobalConfig");
        }
        return gameGlobalConfig;
    }

    public static void onGamePause()
    {
        if (GetSDKType() == 1)
        {
            if (IsEnabled())
            {
                try
                {
                    currentActivity.Call("onGamePause");
                }
                catch (System.Exception exception)
                {
                    Debug.LogError("SkyNet.IsEnabled Exception: " + exception);
                }
            }
        }
    }

    /// <summary>
    /// Cache for GetSimCardType; 0 means it has not been queried yet.
    /// </summary>
    public static int SimId = 0;

    public static int GetSimCardType()
    {
        // The first call with the SDK available fixes the native answer; -1 is returned while the
        // SDK is unavailable, without caching it. If that answer is 0, the next call queries again.
        if (0 == SimId)
        {
            if (IsEnabled())
            {
                SimId = currentActivity.Call<int>("getSimCardType");
            }
            else
            {
                return -1;
            }
        }
        return SimId;
    }

    public static void ShowExit()
    {
        if (IsEnabled())
        {
            currentActivity.Call("showExit");
        }
    }

    public static bool getAboutPayTag(AboutPayTag payTag)
    {
        bool result = false;
        if (IsEnabled())
        {
            // The native side receives the enum's integer value.
            result = currentActivity.Call<bool>("getAboutPayTag", (int)payTag);
        }
        return result;
    }

    public static int GetSDKType()
    {
       return 0;
    }

    public static void setZhiFuBaoSpeedyState(int isSpeedy)
    {
        if (SkyNet.IsEnabled())
        {
            currentActivity.Call("setZhiFuBaoSpeedyState", isSpeedy);
        }
    }

    public static void CallPhoneNum(string num)
    {
        // When the SDK is enabled, num must not be null. A blank or whitespace-only number is
        // ignored, because Trim leaves it empty.
        if (IsEnabled() && num.Trim().Length > 0)
        {
            currentActivity.Call("CallPhoneNum", num);
        }
    }
    public static void GetPredictPayment()
    {
        if (IsEnabled())
        {
            currentActivity.Call("getPredictPayment");
        }
    }

    public static  void showLoginView()
    {
    }

    /// <summary>
    /// 判断游戏音乐是否该开启
    /// </summary>
    /// <returns></returns>
    public static SDKSoundSetting IsMusicEnable()
    {
        // Unavailable SDK and a throwing native call both give NoPreference; only the unavailable
        // case writes a debug log.
        SDKSoundSetting result;
        if (IsEnabled())
        {
            try
            {
                result = (SDKSoundSetting)currentActivity.Call<int>("isSoundEnable");
            }
            catch (System.Exception exception)
            {
                Debug.LogError("SkyNet.IsMusicEnable Exception: " + exception);
                result = SDKSoundSetting.NoPreference;
            }
        }
        else
        {
            SkyNetDebugLog("SkyNet.IsMusicEnable called: method will be ignored in simulator");
            return SDKSoundSetting.NoPreference;
        }
        return result;
    }

    /// <summary>
    /// 是否有作弊器软件
    /// </summary>
    /// <returns></returns>
    public static bool hasCheatedSoftware()
    {
        // An unavailable SDK and a native error both read as false.
        bool result;
        if (IsEnabled())
        {
            try
            {
                result = currentActivity.Call<bool>("hasCheatedSoftware");
            }
            catch (System.Exception exception)
            {
                Debug.LogError("SkyNet.hasCheatedSoftware Exception: " + exception);
                result = false;
            }
        }
        else
        {
            SkyNetDebugLog("SkyNet.hasCheatedSoftware called: method will be ignored in simulator");
            return false;
        }
        return result;
    }

    public static void StartXinGe()
    {
    }

    public static void ShowToast(string toastInfo)
    {
        if (IsEnabled())
        {
            currentActivity.Call("showToast", toastInfo);
        }
    }

    public static void ShowSkyNetRedeemView()
    {
        if (IsEnabled())
        {
            currentActivity.Call("showRedeemView");
        }
    }

    public static void GetRedeemResult(string code)
    {
        if (IsEnabled())
        {
            currentActivity.Call("getRedeemResult", code);
        }
    }

    /// <summary>
    /// Success needs STATUS to equal OK, and then DATA must exist. A missing STATUS or any other
    /// status reports failure with an empty message.
    /// </summary>
    private static void onShowRedeemView(Dictionary<string, System.Object> dict)
    {
        if (dict.ContainsKey("STATUS"))
        {
            string strStatus = dict["STATUS"].ToString();
            if (strStatus == "OK")
            {
                string strData = dict["DATA"].ToString();
                SkyNetSDKController.Instance.OnRedeemSuccess(strData);
                return;
            }
        }
        SkyNetSDKController.Instance.OnRedeemFail(string.Empty);
    }

    /// <summary>
    /// 检查是否支持微信朋友圈(已废弃)
    /// </summary>
    public static bool isWeixinTimelineSupported()
    {
        return false;
    }

    /// <summary>
    /// 是否支持分享SDK
    /// </summary>
    public static bool isSocialSDKSupported()
    {
        return false;
    }

    /// <summary>
    /// 调用分享
    /// </summary>
    public static  void CallSocialSDK()
    {
    }

    public static void sendWeixinText(string fieldText, string msgDescription, string msgTitle, int msgShareType)
    {
    }

    public static void sendWeixinTemplete()
    {
    }

    /// <summary>
    /// wechat invite SkyNet
    /// </summary>
    /// <param name="playerId">Player identifier.</param>
    public static void wechat_Invite_SkyNet(string playerId)
    {
    }

    /// <summary>
    /// send weixin image
    /// </summary>
    public static void sendWeixinImage(byte[] buffers, string msgDescription, string msgTitle, int msgShareType)
    {
    }

    /// <summary>
    ///QQ分享到QQ好友 
    /// </summary>
    public static void sendQQImage(byte[] buffers, string msgDescription, string msgTitle)
    {
    }

    /// <summary>
    /// 调用SNS SDK分享消息
    /// </summary>
    public static void PostSnSMessageBytes(int snsType, string snsMessage, byte[] bufffers)
    {
    }
    /***
     * 发送微信，调用server透出的接口
     * @param key key[0]存放的是title，key[1]存放的是微信朋友圈文案
     * @param value 存储对应的文案
     * @param bufffers 分享的图片信息
     */
    public static void PostSnSMessageTemplete(string[] key, string[] values, byte[] bufffers)
    {
    }

    public static void ShowAboutUs()
    {
    }

    public static void showAGSDKNotice(int noticeShowType)
    {
    }

    public static void hideAGSDKScrollNotice()
    {
    }

    public static string getVersion()
    {
        // ALL is returned only when the chosen string is null or empty. A native call that throws,
        // or an unavailable SDK, uses Application.version instead. For example, if the native side
        // returns an empty string, the result is ALL, not Application.version.
        string version = "ALL";
        string gameVersion=string.Empty;
        if (IsEnabled())
        {
            try
            {
                gameVersion = currentActivity.Call<string>("getGameVersion");
            }
            catch (System.Exception exception)
            {
                Debug.LogError("SkyNet.getGameVersion Exception: " + exception);
                gameVersion=Application.version;
            }
        }else
        {
            gameVersion=Application.version;//方便调试输出版本号
        }
        if (!string.IsNullOrEmpty(gameVersion))
        {
            version = gameVersion;
        }
        return version;
    }

    public static bool CanShowWeChatInvite()
    {
        // Both an unavailable SDK and a throwing native call give false.
        bool isShow;
        if (IsEnabled())
        {
            try
            {
                isShow = currentActivity.Call<bool>("CanShowWeChatInvite");
            }
            catch (System.Exception e)
            {
                Debug.LogError(e);
                isShow = false;
            }
        }
        else
        {
            SkyNetDebugLog("SkyNet.CanShowWeChatInvite called: method will be ignored in simulator");
            return false;
        }
        return isShow;
    }

    public static  string getAvailablePayment(int payment)
    {
        // The exception goes only to SkyNetDebugLog, which stays silent unless debug logging is on
        // and the SDK is enabled. The result is then empty, the same as for an unavailable SDK, so
        // callers cannot tell the two cases apart.
        string availablePayment;
        if (IsEnabled())
        {
            try
            {
                availablePayment = currentActivity.Call<string>("getAvailablePayment",payment);
            }
            catch (System.Exception e)
            {
                SkyNetDebugLog(e.ToString());
                availablePayment = string.Empty;
            }
        }
        else
        {
            SkyNetDebugLog("SkyNet.getAvailablePayment called: method will be ignored in simulator");
            return string.Empty;
        }
        return availablePayment;
    }

    /// <summary>
    /// 是否有SIM卡
    /// </summary>
    /// <returns></returns>
    public static  bool HasSimCard()
    {
        // A native error counts as having a SIM card, while an unavailable SDK counts as having
        // none.
        bool hasSIM;
        if (SkyNet.IsEnabled())
        {
            try
            {
                hasSIM = currentActivity.Call<bool>("hasSimCard");
            }
            catch (System.Exception)
            {
                hasSIM = true;
            }
        }
        else
        {
            SkyNetDebugLog("SkyNet.getAvailablePayment called: method will be ignored in simulator");
            return false;
        }
        return hasSIM;
    }
}
