/*
 * Rewarded videos and full-screen (interstitial) ads through the ad SDK's Java side: the video and
 * interstitial ad managers (singletons of the Java classes), reached with AndroidJavaObject as
 * HSDK_Android does. The ad SDK is started (InitAdvertisement on the activity) on first use. A
 * video's result comes back either through the callback key passed to ShowVideo (STATUS OK means
 * watched to the end) or through SkyNetSDKController.OnVideoAdFinish; the first answer is passed
 * on, once. An interstitial's closing comes through SkyNetSDKController.OnInterstitialAdFinish
 * and passes its block ID on, once. Off Android nothing is ready, a video reports false and an
 * interstitial passes its block ID on at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AndroidAdManager
{
    private static AndroidAdManager s_instance;

    public static AndroidAdManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new AndroidAdManager();
            }
            return s_instance;
        }
    }

    private AndroidJavaObject m_kVideoAdManager;
    private AndroidJavaObject m_kInterstitialAdManager;
    private bool m_bInited;
    private Action<bool> m_kVideoResult;
    private Action<string> m_kInterstitialResult;

    private bool Init()
    {
        if (m_bInited)
        {
            return true;
        }
        if (Application.platform != RuntimePlatform.Android)
        {
            return false;
        }
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (activity != null)
            {
                activity.Call("InitAdvertisement");
            }
            m_kVideoAdManager = new AndroidJavaClass("np.dalnorex.horizonchase.VedioAdManager").CallStatic<AndroidJavaObject>("getInstance");
            m_kInterstitialAdManager = new AndroidJavaClass("np.dalnorex.horizonchase.InterstitalAdManager").CallStatic<AndroidJavaObject>("getInstance");
            SkyNetSDKController.OnVideoAdFinish += OnVideoFinish;
            SkyNetSDKController.OnInterstitialAdFinish += OnInterstitialFinish;
            m_bInited = true;
        }
        catch (Exception e)
        {
            Debug.LogError("AndroidAdManager.Init Exception: " + e);
        }
        return m_bInited;
    }

    public bool IsReadyVideoAd(string blockId)
    {
        if (!Init() || m_kVideoAdManager == null)
        {
            return false;
        }
        return m_kVideoAdManager.Call<bool>("IsVedioCached", blockId);
    }

    public bool IsReadyInterstitialAd(string blockId)
    {
        if (!Init() || m_kInterstitialAdManager == null)
        {
            return false;
        }
        return m_kInterstitialAdManager.Call<bool>("IsInterstitialAdReady", blockId);
    }

    /// <summary>
    /// Plays the rewarded video of blockId; result gets true when it was watched to the end.
    /// </summary>
    public void ShowVideolAd(Action<bool> result, string blockId)
    {
        if (!Init() || m_kVideoAdManager == null)
        {
            if (result != null)
            {
                result(false);
            }
            return;
        }
        // A video still waiting for its answer ends as not watched.
        if (m_kVideoResult != null)
        {
            OnVideoFinish(false);
        }
        m_kVideoResult = result;
        string callBackID = HCallbackHelper.AddCallbackObjectToCallbackDictionary(OnVideoCallback, 0);
        m_kVideoAdManager.Call("ShowVideo", callBackID, blockId);
    }

    /// <summary>
    /// Shows the interstitial ad of blockId; result gets the block ID when it closes.
    /// </summary>
    public void ShowInterstitalAd(Action<string> result, string blockId)
    {
        if (!Init() || m_kInterstitialAdManager == null)
        {
            if (result != null)
            {
                result(blockId);
            }
            return;
        }
        m_kInterstitialResult = result;
        m_kInterstitialAdManager.Call("ShowInterstitialAd", blockId);
    }

    private void OnVideoCallback(Dictionary<string, object> data)
    {
        bool watched = data != null
            && data.ContainsKey(HSDKFlag.MSG_STATUS_KEY)
            && HSDKFlag.MSG_STATUS_OK.Equals(data[HSDKFlag.MSG_STATUS_KEY] as string);
        OnVideoFinish(watched);
    }

    private void OnVideoFinish(bool watched)
    {
        Action<bool> result = m_kVideoResult;
        m_kVideoResult = null;
        if (result != null)
        {
            result(watched);
        }
    }

    private void OnInterstitialFinish(string blockId)
    {
        Action<string> result = m_kInterstitialResult;
        m_kInterstitialResult = null;
        if (result != null)
        {
            result(blockId);
        }
    }
}
