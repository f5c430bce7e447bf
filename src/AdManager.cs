/*
 * Keeps app keys and ad IDs as constants, plus one lazily created instance, for a video and
 * interstitial ad layer. Its readiness checks always return false, and ShowVideoAd only handles
 * the offline case: it opens an OK dialog and reports failure. Interstitial results are passed
 * through a single pending callback, _adresult. ShowInterstritialAd refuses while a callback is
 * pending, and the dismiss listener invokes and clears it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AdManager
{
    #region Property

    [SerializeField] public const string VideoAdAppkey = "YOUR_AD_APP_KEY";
    public const string InterstitialAdAppkey = "YOUR_AD_APP_KEY";

    public const string ViewMain = "YOUR_VIEW_MAIN_AD_ID";
    public const string ViewRelife = "YOUR_VIEW_RELIFE_AD_ID";
    public const string ViewDouble = "YOUR_VIEW_DOUBLE_AD_ID";
    public const string ViewFreeDiamond = "YOUR_VIEW_FREE_DIAMOND_AD_ID";
    public const string ViewUseSleepPotion = "YOUR_VIEW_USE_SLEEP_POTION_AD_ID";
    public const string ViewPotionStore = "YOUR_VIEW_POTION_STORE_AD_ID";
    public const string ADGameOver = "YOUR_AD_GAME_OVER_AD_ID";
    public const string ADPause = "YOUR_AD_PAUSE_AD_ID";
    public const string ADMain = "YOUR_AD_MAIN_AD_ID";
   
    public  const string ADHome = "YOUR_AD_MAIN_AD_ID";

    public bool VideoDebug;

    public bool VideoWriteLogFile;

    public bool InterstitialDebug;

    public bool InterstitialWriteLogFile;

    private static AdManager _instance;
    /// <summary>
    /// Creates the instance on first access. It is a plain class, so no scene object is involved.
    /// </summary>
    public static AdManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AdManager();
            }
            return _instance;
        }
    }

    #endregion

    /// <summary>
    /// The video result callback, which onSetVideoAdListener clears.
    /// </summary>
    private Action<bool> _result;

    private Action<string> _adresult;

    public void Init()
    {

    }

    /// <summary>
    /// 设置视频广告debug
    /// </summary>
    public void SetVideoDebug(Toggle obj)
    {
        
    }

    /// <summary>
    /// 设置视频广告日志
    /// </summary>
    public void SetVideoWriteLogFile(Toggle obj)
    {
        
    }

    /// <summary>
    /// 初始化视频广告SDK
    /// </summary>
    public void InitVideoAdSDK()
    {
       
    }

    private void onSetVideoAdErrorMsgListener(string msg)
    {
        
    }

    //视频广告
    public bool IsVideoAdAvailable(string blockID)
    {
        // Always false, so any caller treats video ads as unavailable.
        return false;
    }

    public void ShowVideoAd(Action<bool> result, string blockID)
    {
        // With no network, the user sees a prompt and the caller receives false right away.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("请连接网络！", "提示", "确定", null, DialogMood.Common);
            if (result != null)
            {
                result(false);
            }
            return;
        }
    }

    private void onSetVideoAdListener(string msg, string blockid)
    {
        _result = null;
    }

    private void videoAdDidPresentListener(string platName, string blockid)
    {
        
    }

    private void videoAdDidDismissListener(string blockid, string platName)
    {
        
    }

    //插屏广告

    public void SetInterstitialDebug(Toggle obj)
    {
       
    }

    public void SetInterstitialWriteLogFile(Toggle obj)
    {
    }

    public void InitInterstitialAdSDK()
    {
        
    }

    public void PreloadInterstitialAd()
    {
       
       
    }

    private void onInterstitialAdLoadFailListener(string errorMsg, string platName, string blockid)
    {
    }

    public bool IsReadyInterstitialAd(string blockID)
    {
        return false;
    }

    public void ShowInterstritialAd(Action<string> result, string blockID)
    {
        // A callback left over from an earlier show blocks a new one until the dismiss listener
        // clears it.
        if (_adresult != null)
        {
            Debug.Log("-----------------ShowInterstritialAd------------------_adresult != null");
            return;
        }
      
    }

    private void onSetInterstitialListener(string interstitialCallbackFunction, string blockid)
    {
        Debug.Log("-----------------onSetInterstitialListener------------------" + interstitialCallbackFunction);
    }

    private void onInterstitialAdDidPresentListener(string platName, string blockid)
    {
    }

    private void onInterstitialAdDidDismissListener(string platName, string blockid)
    {
        // Fires the pending callback once with the dismissed block ID, then clears it so a later
        // show is no longer refused.
        if (_adresult != null)
        {
            _adresult(blockid);
            _adresult = null;
        }
    }

    private void onInterstitialAdShowFailListener(string errorMsg, string platName, string blockid)
    {

    }

}
