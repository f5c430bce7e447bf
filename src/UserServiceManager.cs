/*
 * Tracks the month-card service: buying it, activating it with the server, reading its status and
 * claiming its daily award. State lives in fields (end time, today's award status, activation
 * flags) and partly in UserServiceSaveData. A purchase records a pending report there before
 * activation, so LoadData retries the activation if the server was not reached. The score and bean
 * bonus properties come from this state, and fall back to the saved end time when activation is
 * not confirmed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
//服务类型
public class UserServiceManager : MonoBehaviour
{
    static UserServiceManager _instance;
    private static string m_strActivateUserServicePath = "user/activateUserService";
    private static string m_strReadUserService = "user/readUserService";
    private static string m_strGetServiceAward="user/getServiceAward";
    private const string m_strMonthCardProductId = "com.dalnorex.seer.newvip";
    /// <summary>
    /// Bonus fraction (0.5) applied while the card is in effect.
    /// </summary>
    private static float m_dMonthCardAddScorePercent = 0.5f;
    private static float m_dMonthCardAddBeanPercent = 0.5f;
    //服务时长数据
    private uint m_uiTodayUserServiceStatue = 1;

    bool m_bHasActivatedUserService;
    /// <summary>
    /// End time on the same scale as ServerTime.Instance.CurrentTimeStamp; 0 means no card.
    /// </summary>
    public uint m_uiUserServiceEndTime = 0;
    public VarInt m_dBuyMonthCardGetDiamondNum = new VarInt(180);
    ConfigProductInfo m_kMonthCardProductInfo;
    /// <summary>
    /// Set once a read or activation reply succeeds, or a read returns code 11000.
    /// </summary>
    public bool m_bHasNetService = false;
    int m_iMonthCardShopId = 0;
    //服务数据变化监听
    private System.Action<bool> m_kOnActivateUserService;
    private System.Action<bool> m_kGetServiceCallBack;

    public static UserServiceManager Instance
    {
        get
        {
            if (_instance == null)
            {
                // Found by scene search and cached once found.
                _instance = (UserServiceManager)GameObject.FindObjectOfType(typeof(UserServiceManager)) as UserServiceManager;
            }
            return _instance;
        }
    }

    public float CurrentMonthCardAddScorePercent
    {
        get
        {
            // Without confirmed activation, the saved end time still grants the bonus; with end
            // 1000, now 999 or 1000 gives 0.5 and now 1001 gives 0.
            if (HasActivatedUserService)
            {
                return m_dMonthCardAddScorePercent;
            }
            else
            {
                uint timestamp = ServerTime.Instance.CurrentTimeStamp;
                uint endTimestamp = GDM.UserServiceSaveData.m_uiUserServiceEndTime;
                if (timestamp > endTimestamp)
                {
                    return 0.0f;
                }
                return m_dMonthCardAddScorePercent;
            }
        }
    }

    public float CurrentMonthCardAddBeanPercent
    {
        get
        {
            if (HasActivatedUserService)
            {
                return m_dMonthCardAddBeanPercent;
            }
            else
            {
                uint timestamp = ServerTime.Instance.CurrentTimeStamp;
                uint endTimestamp = GDM.UserServiceSaveData.m_uiUserServiceEndTime;
                if (timestamp > endTimestamp)
                {
                    return 0.0f;
                }
                return m_dMonthCardAddBeanPercent;
            }
        }
    }

    public bool HasActivatedUserService
    {
        get
        {
            // Active only if the flag is set, the end time is nonzero and not before now; an end
            // time equal to now still counts.
            if (!m_bHasActivatedUserService || m_uiUserServiceEndTime == 0 || (m_uiUserServiceEndTime < ServerTime.Instance.CurrentTimeStamp))
            {
                return false;
            }
            return true;
        }
    }

    public bool CanGetUserServicePrizeStatu
    {
        get
        {
            // Status 1 means the award cannot be claimed; any other server value means it can.
            return (m_uiTodayUserServiceStatue != 1);
        }
    }

    public void LoadData()
    {
        //检查到监听
        UserServiceSaveData kDataManager = GDM.UserServiceSaveData;
        bool bNeedToReportMonthCard = false;
        // TryGetValue leaves the flag false when no entry exists.
        kDataManager.m_arrNeedToReportServiceType.TryGetValue((int)UserServiceType.MonthCard, out bNeedToReportMonthCard);
        if (bNeedToReportMonthCard)
        {
            // A pending purchase is reported first; only if that fails is the state read instead,
            // since a successful activation already sets it.
            ActivateUserService(UserServiceType.MonthCard, (bool bObj) =>
            {
                if (!bObj)
                {
                    RequestServiceState(UserServiceType.MonthCard);
                }
            }, false);
        }
        else
        {
            RequestServiceState(UserServiceType.MonthCard);
        }
    }

    /// <summary>
    /// 当前月卡的商品信息
    /// </summary>
    public ConfigProductInfo MonthCardProductInfo
    {
        get
        {
            // Cached after the first match; with no match the scan repeats on every read.
            if (m_kMonthCardProductInfo == null)
            {
                for (int i = 0; i < ConfigProductInfo.datas.Length; i++)
                {
                    if (ConfigProductInfo.datas[i].ProductId.Equals(m_strMonthCardProductId))
                    {
                        m_kMonthCardProductInfo = ConfigProductInfo.datas[i];
                        break;
                    }
                }
            }
            return m_kMonthCardProductInfo;
        }
    }
    /// <summary>
    /// 保存月卡shopId，在vertifyPurchase中使用
    /// </summary>
    public int MonthCardShopId
    {
        get
        {
            // With no break, the last matching shop entry wins; 0 means none was found, so the
            // search repeats.
            if (m_iMonthCardShopId == 0)
            {
                for (int i = 0; i < ConfigShop.datas.Length; i++)
                {
                    ConfigShop kShopData = ConfigShop.datas[i];
                    if (kShopData != null && MonthCardProductInfo != null)
                    {
                        if (kShopData.CodeIndex == MonthCardProductInfo.CostID)
                        {
                            m_iMonthCardShopId = kShopData.GoodsId;
                        }
                    }
                }
            }
            return m_iMonthCardShopId;
        }
    }

    //购买服务
    public void PurchaseMonthCard(System.Action<bool> OnPurhaseCallBack)
    {
        // On payment success the pending flag is saved before activation is requested, so a failed
        // request is retried in LoadData.
        ThirdPaymentMgr.PurchaseProduct(MonthCardProductInfo, (bool bObj) =>
        {
            if (bObj)
            {
                //服务购买成功后，发送激活服务的请求到服务器。
                if (GDM.UserServiceSaveData.m_arrNeedToReportServiceType.ContainsKey((int)UserServiceType.MonthCard))
                {
                    GDM.UserServiceSaveData.m_arrNeedToReportServiceType[(int)UserServiceType.MonthCard] = true;
                }
                else
                {
                    GDM.UserServiceSaveData.m_arrNeedToReportServiceType.Add((int)UserServiceType.MonthCard, true);
                }
                GDM.SaveUserServiceSaveData();

                //表现奖励
                for (int i = 0; i < ConfigProductInfo.datas.Length; i++)
                {
                    if (ConfigProductInfo.datas[i].ProductId.Equals(m_strMonthCardProductId))
                    {
                        Dictionary<int, int> itemDic = PlayerItemManager.GetItemsListByPrizeId(ConfigProductInfo.datas[i].RewardID);
                        UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(itemDic, FlowReason.BuyMonthCard, false, null);
                        break;
                    }
                }

                ActivateUserService(UserServiceType.MonthCard, (bool activeSuccess) =>
                {
                    if (activeSuccess)
                    {
                        if (null != OnPurhaseCallBack)
                        {
                            OnPurhaseCallBack(true);
                        }
                    }
                    else
                    {
                        GlobalConfig.MyDebugLog("月卡购买成功，但是没有上报成功，这个时候应该给个提示让玩家联网重新登录.", Log_Type.Error);
                        if (null != OnPurhaseCallBack)
                        {
                            OnPurhaseCallBack(false);
                        }
                    }
                }, true);
            }
            else
            {
                if (null != OnPurhaseCallBack)
                {
                    OnPurhaseCallBack(false);
                }
            }
        }, 100001, 100);
    }


    //激活服务
    public void ActivateUserService(UserServiceType kType, System.Action<bool> kActivateCallBack, bool showWait = false)
    {
        Hashtable ht = new Hashtable();
        ht.Add("uid", UserInfoManager.s_Instance.UserUID);
        ht.Add("cardType", (int)kType);
        // A single field holds the callback, so a second call before the reply overwrites the
        // first one's callback.
        m_kOnActivateUserService = kActivateCallBack;
        DatacontrollerMgr.shareInstance().PostMessage(m_strActivateUserServicePath,
            new DelegatePesponse(DelegateActivateUserService),
            ht, showWait, 12, false);
    }

    private void DelegateActivateUserService(Hashtable ht)
    {
        if (ht == null)
        {
            if (null != m_kOnActivateUserService)
            {
                m_kOnActivateUserService(false);
            }
            GlobalConfig.MyDebugLog("got not response from server for activate user service.",
                Log_Type.Error);
            return;
        }
        int errorcode = int.Parse(ht["error_code"].ToString());
        if (errorcode == 0)
        {
            JSONReader reader = new JSONReader();
            // Syncs server time before reading the data.
            ServerTime.Instance.checkServerTime(ht["server_time"].ToString());
            if (ht["data"] != null)
            {
                Hashtable dataNode = (Hashtable)ht["data"];
                if (dataNode != null)
                {
                    // The flag is set without checking the end time against now;
                    // HasActivatedUserService still makes that check. The pending report is
                    // removed, and the end time is saved.
                    m_uiUserServiceEndTime = uint.Parse(dataNode["endtime"].ToString());
                    m_uiTodayUserServiceStatue = uint.Parse(dataNode["status"].ToString());
                    //
                    m_bHasActivatedUserService = true;
                    m_bHasNetService = true;

                    GDM.UserServiceSaveData.m_uiUserServiceEndTime = m_uiUserServiceEndTime;
                    GDM.UserServiceSaveData.m_arrNeedToReportServiceType.Remove((int)UserServiceType.MonthCard);
                    GDM.SaveUserServiceSaveData();
                }
            }
            // Reports true even when the reply carries no data node.
            if (null != m_kOnActivateUserService)
            {
                m_kOnActivateUserService(true);
            }
        }
        else
        {
            if (null != m_kOnActivateUserService)
            {
                m_kOnActivateUserService(false);
            }
            GlobalConfig.MyDebugLog("got response from server for activate user service data with error_code : " +
                ht["error_code"].ToString(),
            Log_Type.Error);
        }
    }

    //请求服务状态
    private void RequestServiceState(UserServiceType kType)
    {
        Hashtable ht = new Hashtable();
        ht.Add("uid", UserInfoManager.s_Instance.UserUID);
        ht.Add("cardType", (int)kType);
        DatacontrollerMgr.shareInstance().PostMessage(m_strReadUserService,
            new DelegatePesponse(DelegateReadUserService),
            ht, false, 12, false);
    }

    private void DelegateReadUserService(Hashtable ht)
    {
        if (ht == null)
        {
            GlobalConfig.MyDebugLog("got not response from server for read user service.",
                Log_Type.Error);
            return;
        }
        int errorcode = int.Parse(ht["error_code"].ToString());
        if (errorcode == 0)
        {
            JSONReader reader = new JSONReader();
            uint timestamp = uint.Parse(ht["server_time"].ToString());
            ServerTime.Instance.checkServerTime(timestamp.ToString());
            if (ht["data"] != null)
            {
                Hashtable dataNode = (Hashtable)ht["data"];
                if (dataNode != null)
                {
                    m_uiUserServiceEndTime = uint.Parse(dataNode["endtime"].ToString());
                    m_uiTodayUserServiceStatue = uint.Parse(dataNode["status"].ToString());
                    // Activation is set only when server time is before the end; this path never
                    // clears it.
                    if (timestamp < m_uiUserServiceEndTime && m_uiUserServiceEndTime != 0)
                    {
                        m_bHasActivatedUserService = true;
                    }

                    m_bHasNetService = true;
                    GDM.UserServiceSaveData.m_uiUserServiceEndTime = m_uiUserServiceEndTime;
                    GDM.SaveUserServiceSaveData();
                }
            }
        }
        else if (errorcode == 11000)
        {
            // Code 11000 counts as reaching the service, but changes no card state.
            m_bHasNetService = true;
        }
        else
        {
            GlobalConfig.MyDebugLog("got response from server for read user service data with error_code : " +
                ht["error_code"].ToString(),
            Log_Type.Error);
        }
    }

    public void GetServiceAward(UserServiceType kType, System.Action<bool> kGetServiceCallBack)
    {
        Hashtable ht = new Hashtable();
        ht.Add("uid", UserInfoManager.s_Instance.UserUID);
        ht.Add("cardType", (int)kType);
        // Device id plus a random number from 0 to 99998.
        ht.Add("identifier", SystemInfo.deviceUniqueIdentifier + UnityEngine.Random.Range(0, 99999));
        m_kGetServiceCallBack = kGetServiceCallBack;
        DatacontrollerMgr.shareInstance().PostMessage(m_strGetServiceAward,
            new DelegatePesponse(DelegateGetServiceAward),
            ht, false, 12, false);
    }

    private void DelegateGetServiceAward(Hashtable ht)
    {
        if (ht == null)
        {
            if (null != m_kGetServiceCallBack)
            {
                m_kGetServiceCallBack(false);
            }
            GlobalConfig.MyDebugLog("got not response from server for get service award.",
                Log_Type.Error);
            return;
        }
        int errorcode = int.Parse(ht["error_code"].ToString());
        if (errorcode == 0)
        {
            JSONReader reader = new JSONReader();
            ServerTime.Instance.checkServerTime(ht["server_time"].ToString());

            // Sets status to 1, so CanGetUserServicePrizeStatu becomes false until a later read
            // returns another value.
            m_uiTodayUserServiceStatue = 1;
            if (null != m_kGetServiceCallBack)
            {
                m_kGetServiceCallBack(true);
            }
        }
        else
        {
            if (null != m_kGetServiceCallBack)
            {
                m_kGetServiceCallBack(false);
            }
            GlobalConfig.MyDebugLog("got response from server for get service award with error_code : " +
                ht["error_code"].ToString(),
            Log_Type.Error);
        }
    }
}
