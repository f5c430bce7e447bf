/*
 * Decides whether each rewarded video or full-screen ad may be offered, shows it through
 * AndroidAdManager, and keeps today's view counts in the saved AdLocalData. Awake stores the
 * manager instances and then calls Init. Init resets the counts when the local date has changed
 * and loads the first ConfigAd entry. Until that entry loads, every availability property returns
 * false and every GetIsFull* check reports the cap as reached. Each GetIsFull* check reads a count
 * that the matching DoneOne* method increments and saves. The main video is different: its success
 * callback grants the next prize listed in AwardID and advances the main counter itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class ADShowManager : SingletonOnAwake<ADShowManager>
{

    /// <summary>
    /// Null until Init finds a ConfigAd entry. Every Is* property checks for null first, so a
    /// closed switch or missing config data turns all ads off.
    /// </summary>
    private ConfigAd _config;

    private AdManager _admanager;
    private AndroidAdManager _androidManager;
    private AdLocalData _adLocalData;

    /// <summary>
    /// Block IDs handed to the native manager for rewarded videos. Each availability property pairs
    /// one config flag with one of these IDs.
    /// </summary>
    public static string ViewMain
    {
        get
        {

            return "YOUR_VIEW_MAIN_BLOCK_ID";
        }
    }

    public static string ViewRelife
    {
        get
        {

            return "YOUR_VIEW_RELIFE_BLOCK_ID";
        }
    }

    public static string ViewDouble
    {
        get
        {

            return "YOUR_VIEW_DOUBLE_BLOCK_ID";
        }
    }

    public static string ViewFreeDiamond
    {
        get
        {

            return "YOUR_VIEW_FREE_DIAMOND_BLOCK_ID";
        }
    }

    public static string ViewUseSleepPotion
    {
        get
        {

            return "YOUR_VIEW_USE_SLEEP_POTION_BLOCK_ID";
        }
    }

    public static string ViewPotionStore
    {
        get
        {

            return "YOUR_VIEW_POTION_STORE_BLOCK_ID";
        }
    }


    public static string ADGameOver
    {
        get
        {

            return "YOUR_AD_GAME_OVER_BLOCK_ID";
        }
    }

    public static string ADPause
    {
        get
        {

            return "YOUR_AD_PAUSE_BLOCK_ID";
        }
    }

    public static string ADMain
    {
        get
        {

            return "YOUR_AD_MAIN_BLOCK_ID";
        }
    }

    /// <summary>
    /// Returns the same string as ADMain, so IsHomeAd and IsRebackMainAd both ask about readiness
    /// for the same block ID.
    /// </summary>
    public static string ADHome
    {
        get
        {

            return "YOUR_AD_MAIN_BLOCK_ID";
        }
    }

    /// <summary>
    /// AwardID works as both the switch and the daily cap. For example, with three entries and
    /// _mainViewCount at 3, this returns false even when a video is ready.
    /// </summary>
    public bool IsShowMainVideo
    {
        get
        {
            if (_config == null || _config.AwardID == null || _config.AwardID.Length == 0)
            {
                return false;
            }
            return IsVideoAdAvailable(ViewMain) && _adLocalData._mainViewCount < _config.AwardID.Length;
        }
    }

    public bool IsShowRelifeVideo
    {
        get
        {
            if (_config == null || !_config.RelifeView)
            {
                return false;
            }
            return IsVideoAdAvailable(ViewRelife);
        }
    }

    public bool IsShowAccountVideo
    {
        get
        {
            if (_config == null || !_config.AccountView)
            {
                return false;
            }
            return IsVideoAdAvailable(ViewDouble);
        }
    }

    public bool IsShowStoreVideo
    {
        get
        {
            if (_config == null || !_config.StoreView)
            {
                return false;
            }
            return IsVideoAdAvailable(ViewFreeDiamond);
        }
    }

    public bool IsRebackMainAd
    {
        get
        {
            if (_config == null || !_config.RebackMainAd)
            {
                return false;
            }
            return IsReadyInterstitialAd(ADMain);
        }
    }

    public bool IsPauseAd
    {
        get
        {
            if (_config == null || !_config.PauseAd)
            {
                return false;
            }
            return IsReadyInterstitialAd(ADPause);
        }
    }

    public bool IsAccountAd
    {
        get
        {
            if (_config == null || !_config.AccountAd)
            {
                return false;
            }
            return IsReadyInterstitialAd(ADGameOver);
        }
    }

    public bool IsHomeAd
    {
        get
        {
            if (_config == null || !_config.HomeAd)
            {
                return false;
            }
            return IsReadyInterstitialAd(ADHome);
        }
    }


    /// <summary>
    /// Uses the HomeAd switch but checks readiness of the ADMain interstitial.
    /// </summary>
    public bool IsRelife
    {
        get
        {
            if (_config == null || !_config.HomeAd)
            {
                return false;
            }
            return IsReadyInterstitialAd(ADMain);
            
        }
    }


    /// <summary>
    /// UseSleepPotion is an int that acts as the on/off switch (values above 0 turn it on) and also
    /// as the daily cap that GetIsFullUsePotionSleep compares against.
    /// </summary>
    public bool IsUseSleepPotion
    {
        get
        {
            if (_config == null || _config.UseSleepPotion <= 0)
            {
                return false;
            }
            return IsVideoAdAvailable(ViewUseSleepPotion);
        }
    }

    public bool IsPotionStore
    {
        get
        {
            if (_config == null || _config.PotionStore <= 0)
            {
                return false;
            }
            return IsVideoAdAvailable(ViewPotionStore);
        }
    }



    /// <summary>
    /// Returns true when the store video can't be shown, so a caller sees the offer as used up. An
    /// id with no entry today returns false. For example, with StoreViewCount 2, an entry {7, 2}
    /// gives true for id 7.
    /// </summary>
    public bool GetIsFullStoreViewCount(int id)
    {
        if (!IsShowStoreVideo)
        {
            return true;
        }
        List<AdLocalDataKeyValue> list = _adLocalData._storeViewList;
        for (int i = 0, imax = list.Count; i < imax; i++)
        {
            if (list[i].key == id)
            {
                return list[i].val >= _config.StoreViewCount;
            }
        }
        return false;
    }


    /// <summary>
    /// Reports full when the feature is off or no video is ready; otherwise compares today's count
    /// with the configured cap.
    /// </summary>
    public bool GetIsFullUsePotionSleep()
    {
        if (!IsUseSleepPotion)
        {
            return true;
        }
        return _adLocalData._useSleepPotionCount >= _config.UseSleepPotion;
    }

    /// <summary>
    /// Works like GetIsFullStoreViewCount, but uses the potion-store list and the PotionStore value
    /// as the cap for each item.
    /// </summary>
    public bool GetIsFullPotionStore(int itemID)
    {
        if (!IsPotionStore)
        {
            return true;
        }

        List<AdLocalDataKeyValue> list = _adLocalData._potionStoreList;
        for (int i = 0, imax = list.Count; i < imax; i++)
        {
            if (list[i].key == itemID)
            {
                return list[i].val >= _config.PotionStore;
            }
        }
        return false;
    }



    /// <summary>
    /// The &amp;&amp; stops early, so the native side is only asked about readiness when
    /// GlobalConfig.m_isHasVedioAd is set.
    /// </summary>
    public bool IsVideoAdAvailable(string blockID)
    {
        if (String.IsNullOrEmpty(blockID))
        {
            return false;
        }
        return GlobalConfig.m_isHasVedioAd && _androidManager.IsReadyVideoAd(blockID);
       
    }

    public bool IsReadyInterstitialAd(string blockID)
    {
        if (String.IsNullOrEmpty(blockID))
        {
            return false;
        }
        return _androidManager.IsReadyInterstitialAd(blockID);
    }

    /// <summary>
    /// The manager fields are set before Init runs. The availability properties that Init makes
    /// live depend on _androidManager.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        _admanager = AdManager.Instance;
        _androidManager = AndroidAdManager.Instance;
        _adLocalData = GDM.AdLocalDataD;
        Init();
    }
    
    private void Init()
    {
        // When the switch is closed, or PublicSwitch has no instance, this returns before the date
        // reset and the config load. _config stays null, so no ad is offered.
        if (PublicSwitch.Instance == null || !PublicSwitch.Instance.IsSwitchOpen(SwitchType.IOS_AD))
        {
            if (PublicSwitch.Instance == null)
            {
                Debug.Log("++===== ADShowManager Init is close PublicSwitch.Instance == null");
            }
            else
            {
                Debug.Log("++===== ADShowManager Init is close");
            }
            return;
        }
        // Compares the local calendar date with the saved one. Any difference in year, month or
        // day zeroes every daily counter, clears both key/value lists, and saves once.
        DateTime now = DateTime.Now;
        //判断日期是否改变，若改变，则重置本地的广告观看次数
        if (now.Year != GDM.AdLocalDataD._year || now.Month != GDM.AdLocalDataD._month || now.Day != GDM.AdLocalDataD._day)
        {
            GDM.AdLocalDataD._year = now.Year;
            GDM.AdLocalDataD._month = now.Month;
            GDM.AdLocalDataD._day = now.Day;
            GDM.AdLocalDataD._mainViewCount = 0;
            if (GDM.AdLocalDataD._storeViewList != null)
            {
                GDM.AdLocalDataD._storeViewList.Clear();
            }
            if (GDM.AdLocalDataD._potionStoreList != null)
            {
                GDM.AdLocalDataD._potionStoreList.Clear();
            }
            GDM.AdLocalDataD._useSleepPotionCount = 0;
            GDM.AdLocalDataD.Save();
        }

        
        // Only the first config entry is used. An empty or null table leaves _config null.
        ConfigAd[] array = ConfigAd.datas;
        if (array == null || array.Length == 0)
        {
           return;
        }
       _config = array[0];
    }

        /// <summary>
        /// 显示视频广告
        /// </summary>
        /// <param name="result"></param>
        /// <param name="blockID"></param>
   public void ShowVideoAd(Action<bool> result, string blockID)
    {
        // An empty block ID reports failure at once. Otherwise the native manager shows the video
        // and reports the outcome through result.
        if (String.IsNullOrEmpty(blockID))
        {
            if (result != null)
            {
                result(false);
            }
            return;
        }
        _androidManager.ShowVideolAd(result, blockID);
    }

    /// <summary>
    /// 显示插屏广告
    /// </summary>
    /// <param name="result"></param>
    /// <param name="blockID"></param>
    public void ShowInterstritialAd(Action<string> result, string blockID)
    {
        // For an empty ID the callback receives that same empty or null value. Otherwise the
        // native manager shows the ad by block ID and passes the block ID on when it closes.
        if (String.IsNullOrEmpty(blockID))
        {
            if (result != null)
            {
                result(blockID);
            }
            return;
        }
        _androidManager.ShowInterstitalAd(result, blockID);
    }

    /// <summary>
    /// Always shows the ViewMain video and sends success to the main reward handler, whatever value
    /// iaMain holds.
    /// </summary>
    public void ShowVideo(bool iaMain)
    {
        ShowVideoAd(onsetvideoadlistenerMain, ViewMain);
    }

    private void onsetvideoadlistenerMain(bool result)
    {
        if (result)
        {
            Reward(true);
        }
    }

    private void onsetvideoadlistener(bool result)
    {
        if (result)
        {
           Reward(false);
        }
    }

    /// <summary>
    /// The guard also keeps the AwardID index in range. Example: AwardID {101, 102, 103} with a
    /// count of 1 grants prize 102 and raises the count to 2. Only the main path advances the
    /// count; otherwise the same prize index stays current.
    /// </summary>
    private void Reward(bool isMain)
    {
        if (_adLocalData._mainViewCount >= _config.AwardID.Length)
        {
            return;
        }
        int id = _config.AwardID[_adLocalData._mainViewCount];
        RewardEx(id);
        if (isMain)
        {
            GDM.AdLocalDataD._mainViewCount++;
            GDM.AdLocalDataD.Save();
            // Once every prize in AwardID has been granted today, the main-page button is hidden
            // until the next daily reset.
            if (GDM.AdLocalDataD._mainViewCount >= _config.AwardID.Length)
            {
                UIMgr.Instance.MainPage.HideViewBtn();
            }
        }
    }

    /// <summary>
    /// Expands the prize id into item/count pairs through PlayerItemManager and opens the gain
    /// dialog, tagged with the WatchingMovieAd flow reason.
    /// </summary>
    public void RewardEx(int id)
    {
        Dictionary<int, int> dict = PlayerItemManager.GetItemsListByPrizeId(id);
        List<GainItemData> list = DictToList(dict);
        UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialogModityTag("看视频获得物品", list, FlowReason.WatchingMovieAd, false, null);
    }

    /// <summary>
    /// A single buffer that every DictToList call reuses. Each call clears it, so a list returned
    /// earlier changes on the next call.
    /// </summary>
    private List<GainItemData> _list = new List<GainItemData>();

    private List<GainItemData> DictToList(Dictionary<int, int> dict)
    {
        _list.Clear();
        foreach (var item in dict)
        {
            _list.Add(new GainItemData(item.Key, item.Value));
        }
        return _list;
    }

    

    /// <summary>
    /// The first watch for an id adds an entry of 1; later watches increment it. For example, id 7
    /// goes {7,1}, then {7,2}. Each change is saved at once and does nothing while the store video
    /// is unavailable.
    /// </summary>
    public void DoneOneStore(int id)
    {
        if (!IsShowStoreVideo)
        {
            return;
        }
        List<AdLocalDataKeyValue> list = _adLocalData._storeViewList;
        for (int i = 0, imax = list.Count; i < imax; i++)
        {
            if (list[i].key == id)
            {
                list[i].val++;
                _adLocalData.Save();
                return;
            }
        }
        list.Add(new AdLocalDataKeyValue { key = id, val = 1 });
        _adLocalData.Save();
    }

    /// <summary>
    /// Does nothing when the feature is off, so the count only grows while GetIsFullUsePotionSleep
    /// is comparing against it.
    /// </summary>
    public void DoneOneUseSleepPotion()
    {
        if (!IsUseSleepPotion)
        {
            return;
        }
        _adLocalData._useSleepPotionCount++;
        _adLocalData.Save();
    }

    /// <summary>
    /// Same add-or-increment step as DoneOneStore, applied to the per-item potion-store list.
    /// </summary>
    public void DoneOnePotionStore(int itemID)
    {
        if (!IsPotionStore)
        {
            return;
        }

        List<AdLocalDataKeyValue> list = _adLocalData._potionStoreList;
        for (int i = 0, imax = list.Count; i < imax; i++)
        {
            if (list[i].key == itemID)
            {
                list[i].val++;
                _adLocalData.Save();
                return;
            }
        }
        list.Add(new AdLocalDataKeyValue { key = itemID, val = 1 });
        _adLocalData.Save();
    }



   


}
