/*
 * Receives the ready and reward notifications for video and interstitial ads and keeps a readiness
 * flag for each, which IsVideoReady and IsInterstitialReady report.
 */
using UnityEngine;
using System.Security.Cryptography;
using System;

public class XiaoMiAdManager {

    private const string m_strGameVideoAdPositionId = "YOUR_GAME_VIDEO_AD_POSITION_ID";
    private const string m_strInterstitialPositionId = "YOUR_INTERSTITIAL_AD_POSITION_ID";

    static bool m_bGameVideoReady = false;

    static bool m_bInterstitialReady = false;

    /// <summary>
    /// Invoked with the reward result by OnGetVideoReward, but only when it is set.
    /// </summary>
    private static Action<bool> m_kOnGetReward = null;

    public static void requestGameVideoAd()
    {
    }

    public static void OnVideoAdReady()
    {
        m_bGameVideoReady = true;
    }

    public static void requestInterstitialAd()
    {
    }

    public static void OnInterstitialAdReady()
    {
        m_bInterstitialReady = true;
    }

    public static void ShowGameVideoAd(Action<bool> kOnGetReward)
    {
       
    }

    /// <summary>
    /// Passes the result to any stored callback, then asks for the next video ad.
    /// </summary>
    public static void OnGetVideoReward(bool success) 
    {
        if (m_kOnGetReward != null)
        {
            m_kOnGetReward(success);
        }
        requestGameVideoAd();
    }
    /// <summary>
    /// The success value is not used here, and another interstitial is requested right away.
    /// </summary>
    public static void OnGetInterstitialReward(bool success) 
    {
        requestInterstitialAd();
    }

    public static void ShowInterstitialAd()
    {
    }

    public static bool IsVideoReady
    {
        get
        {
            return m_bGameVideoReady;
        }
    }

    public static bool IsInterstitialReady
    {
        get
        {
            return m_bInterstitialReady;
        }
    }

}
