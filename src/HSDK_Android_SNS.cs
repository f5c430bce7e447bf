/*
 * Tracks SNS login state on Android and routes JSON login messages. HandleSnsLogin parses a
 * message and either passes the result dictionary to the registered login callback through
 * _HandleSnsLogin, or records a platform-login type or lost-link type. Pay reads that lost-link
 * state before forwarding to IHSDK.Pay and intercepts "TokenExpired" failures. Many members have
 * empty bodies.
 */
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;
using System;

public class HSDK_Android_SNS
{
    private AndroidJavaObject currentActivity;
    /// <summary>
    /// Set to 101 or 102 by HandleSnsLogin when a game-center reason arrives and isMetMapHudView is
    /// false.
    /// </summary>
    public int platformLoginType = 0;
    public bool isMetMapHudView = false;
    private bool _isSNSAccountChanaged = false;
    private int _currentLoginType = 0;
    private int _startLoginType = 0;
    public string shouldReloginUserID = null;
    /// <summary>
    /// Read-only view of _isSNSAccountChanaged, which no member of this class changes.
    /// </summary>
    public bool isSNSAccountChanaged
    {
        get
        {
            return _isSNSAccountChanaged;
        }
    }

    public void Init()
    {

    }

    public void GuestLogin(BFCallback callback)
    {
    }


    public void SNSLogin(BFCallback callback, int loginType)
    {
        
    }

    public void Logout()
    {
    }

    public void RestartGame()
    {
    }

    public void GetSnsUserInfo(BFCallback callback)
    {
    }

    public void HandleAccountChanged(String data)
    {
    }

    /// <summary>
    /// The activity is fetched lazily on the first call and reused afterwards.
    /// </summary>
    public void ShowTencentFloatAdView(int type)
    {
        if (currentActivity == null)
        {
            currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        }
        currentActivity.Call("ShowTencentFloatAdView", type);
    }

    private string _snsLoginMsgID;
    /// <summary>
    /// Becomes 101 or 102 after a link-cancel reason; while nonzero, Pay never reaches the
    /// platform.
    /// </summary>
    private int _loseLinkType = 0;
    /// <summary>
    /// STATUS must be present, and REASON too when STATUS is not "OK"; the indexers throw
    /// KeyNotFoundException otherwise.
    /// </summary>
    public void HandleSnsLogin(String json)
    {
        Dictionary<string, object> info = Json.Deserialize(json) as Dictionary<string, object>;
        if (info["STATUS"].ToString() == HSDKManager.MSG_STATUS_OK)
        {
            _HandleSnsLogin(info);
            return;
        }
        String reason = info["REASON"].ToString();
        if (reason == null)
        {
            return;
        }

        // Only the listed failure reasons reach the login callback; "LoginStatusExpired" and
        // unlisted reasons change nothing.
        switch (reason)
        {
            case "TokenExpired":
            case "NetError":
            case "QuickLoginNetError":
            case "QuickLoginFailed":
            case "AuthFailed":
            case "Cancel":
            case "Unknown":
                _HandleSnsLogin(info);
                break;
            case "WeChatGameCenter":
                // Suppressed while isMetMapHudView is true, leaving platformLoginType unchanged.
                if(isMetMapHudView)
                {
                    return;
                }
                platformLoginType = 101;
                break;
            case "QQGameCenter":
                if (isMetMapHudView)
                {
                    return;
                }
                platformLoginType = 102;
                break;
            case "LoginStatusExpired":
                break;
            case "CancelWeChatLink":
                _loseLinkType = 101;
                break;
            case "CancelQQLink":
                _loseLinkType = 102;
                break;
        }
    }

    /// <summary>
    /// Example: after "CancelQQLink", _loseLinkType is 102, so Pay calls _PayTokenExpired(102) and
    /// returns without charging or calling back.
    /// </summary>
    public void Pay(BFCallback callback, string id, IHSDK sdk)
    {
        if (_loseLinkType != 0)
        {
            _PayTokenExpired(_loseLinkType);
            return;
        }
        sdk.Pay(payData=>
        {
            if (payData["STATUS"].ToString() == "OK")
            {
                callback(payData);
                return;
            }
            // Any failure other than "TokenExpired" is passed through unchanged.
            if (payData["REASON"].ToString() != "TokenExpired")
            {
                callback(payData);
                return;
            }
            // On "TokenExpired" the caller's callback is not invoked; the SNS account is logged
            // out and _PayTokenExpired runs with 101.
            HSDKManager.snsSDK.Logout();
            _PayTokenExpired(101);
        },id);
    }

    private void _PayTokenExpired(int type)
    {
    }

    /// <summary>
    /// The callback is called at most once per registration: it is removed and the id cleared right
    /// after, so later messages find nothing to call.
    /// </summary>
    private void _HandleSnsLogin(Dictionary<string, object> data)
    {
        BFCallback snsCallback = HCallbackHelper.GetCallbackObjectFromCallbackDictionary(_snsLoginMsgID);
        if (snsCallback != null)
        {
            snsCallback(data);
            HCallbackHelper.RemoveCallbackObjectFromCallbackDictionary(_snsLoginMsgID);
            _snsLoginMsgID = null;
        }
    }

    public void CheckAccountChanged()
    {
    }
}
