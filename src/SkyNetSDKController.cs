using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System;
using UnityEngine;

public class SkyNetSDKController : PreLoadBase
{

    static int CHECK_TIMESPAN_SECOND = 20;
    static readonly string ORDER_PATH = "order/order_query";
    static readonly string ORDER_UPDATE_PATH = "order/order_update";

    public static event Action<String> PurchaseSuccessEvent;
    public static event Action<String> PurchaseFailedEvent;
    public static event Action<String, String> PurchaseSuccessEventReportToServer;
    public static event Action<String> RedeemSuccessEvent;
    public static event Action<String> RedeemFailedEvent;
    public static event Action PurchaseActivationSuccessEvent;
    public static event Action PurchaseActivationFailedEvent;
    public static event Action PurchaseReliveSuccessEvent;
    public static event Action PurchaseReliveFailedEvent;
    public static event Action<string> UpdateSnsBindStatus;
    public static event Action<string> OnGetPredictPaymentSuccessEvent;
    public static event Action ThirdPartyLoginSuccessEvent;
    //初始化失败事件
    public static event Action<string> OnInitFailureEvent;
    //登入成功事件
    public static event Action<string> OnLoginSuccessEvent;
    //登入失败事件
    public static event Action<string> OnLoginFailureEvent;
    //SDK 获取广告信息完成
    public static event Action OnGetAdInfoFinish;
    //播放广告视频是否完成
    public static event Action<bool> OnVideoAdFinish;
    //插屏广告关闭
    public static event Action<string> OnInterstitialAdFinish;

    private string m_strLastOrderId;
    private int m_chectCount;
    private DateTime m_nextCheckTime;
    private static SkyNetSDKController _instance;
    void Awake()
    {

    }

    public static SkyNetSDKController Instance
    {
        get
        {
            return _instance ?? (_instance = FindObjectOfType(typeof(SkyNetSDKController)) as SkyNetSDKController);
        }
    }

    /// <summary>
    /// 预加载
    /// </summary>
    public override IEnumerator LoadData()
    {
        return base.LoadData();
    }

    public void Init()
    {
        SkyNet.Init();

        if (!SkyNet.IsEnabled())
        {
            return;
        }

#if UNITY_ANDROID && !UNITY_EDITOR

        AndroidJNI.AttachCurrentThread();
#endif
    }

    //购买成功回调,敬请参考文档
    public void OnPurchasedSuccess(String featureID)
    {
        GlobalConfig.MyDebugLog("untiy OnPurchasedSuccess :" + featureID, Log_Type.Error);
        if (PurchaseSuccessEvent != null)
        {
            PurchaseSuccessEvent(featureID);
        }
        if (PurchaseSuccessEventReportToServer != null)
        {
            string channel = SkyNet.GetChannelId();
            PurchaseSuccessEventReportToServer(channel, featureID);
        }
        if (!string.IsNullOrEmpty(m_strLastOrderId))
        {
            string strOrderId = m_strLastOrderId;
            RemovePurchaseOrder(strOrderId, featureID);
            System.Collections.Hashtable postData = new System.Collections.Hashtable();
            postData.Add("orderId", strOrderId);
            GlobalConfig.MyDebugLog("untiy update order :" + strOrderId, Log_Type.Error);
            DatacontrollerMgr.shareInstance().PostMessage(ORDER_UPDATE_PATH, null, postData, false, 12f);
            m_strLastOrderId = string.Empty;
        }
    }

    //购买失败回调（注：用户取消购买也属于失败返回）
    public void OnPurchasedFail(String featureID)
    {
        GlobalConfig.MyDebugLog("untiy OnPurchasedFail :" + featureID, Log_Type.Error);
        if (!string.IsNullOrEmpty(m_strLastOrderId))
        {
            RemovePurchaseOrder(m_strLastOrderId, featureID);
            m_strLastOrderId = string.Empty;
        }
        if (!GlobalConfig.m_bFreeVersion)
        {
            if (PurchaseFailedEvent != null)
            {
                PurchaseFailedEvent(featureID);
            }
        }
        else
        {
            if (PurchaseSuccessEvent != null)
            {
                PurchaseSuccessEvent(featureID);
            }
        }
    }

    //支付返回,创建订单
    public void onCreateOrder(String aryParam)
    {
        GlobalConfig.MyDebugLog("untiy onCreateOrder :" + aryParam, Log_Type.Error);
        //orderId/productId/
        string strOrderId, strProductId;
        try
        {
            string[] param = aryParam.Split('/');
            strOrderId = param[0];
            strProductId = param[1];
        }
        catch
        {
            return;
        }
        m_strLastOrderId = strOrderId;
        AddPurchaseOrder(strOrderId, strProductId);
    }

    public void OnPurchasedNetErr(String featureID)
    {
        m_strLastOrderId = string.Empty;
        OnPurchasedFail(featureID);
        CheckMissOrder();
    }

    public Dictionary<string, PurchaseOrder> GetAllPurchaseOrder()
    {
        Dictionary<string, PurchaseOrder> dict = new Dictionary<string, PurchaseOrder>();
        if (PlayerPrefs.HasKey("purchaseOrder"))
        {
            string orderJson = PlayerPrefs.GetString("purchaseOrder");
            Dictionary<string, System.Object> dic = MiniJSON.Json.Deserialize(orderJson) as Dictionary<string, System.Object>;
            if (dic != null)
            {
                foreach (KeyValuePair<string, System.Object> kv in dic)
                {
                    PurchaseOrder order = new PurchaseOrder(kv.Value as Dictionary<string, System.Object>);
                    dict.Add(kv.Key, order);
                }
            }
        }
        return dict;
    }

    public PurchaseOrder GetPurchaseOrder(string orderID)
    {
        Dictionary<string, PurchaseOrder> dict = GetAllPurchaseOrder();
        if (dict.ContainsKey(orderID))
            return dict[orderID];
        return null;
    }

    public void AddPurchaseOrder(string orderID, string featureID)
    {
        Dictionary<string, PurchaseOrder> dict = GetAllPurchaseOrder();
        if (!dict.ContainsKey(orderID))
        {
            dict.Add(orderID, new PurchaseOrder(orderID, featureID));
            SavePurchaseOrder(dict);
        }
    }

    public void RemovePurchaseOrder(string orderID, string featureID)
    {
        Dictionary<string, PurchaseOrder> dict = GetAllPurchaseOrder();
        if (dict.ContainsKey(orderID) && dict[orderID].Equals(featureID))
        {
            dict.Remove(orderID);
            SavePurchaseOrder(dict);
        }
    }

    public void RemovePurchaseOrder(string orderID)
    {
        Dictionary<string, PurchaseOrder> dict = GetAllPurchaseOrder();
        if (dict.ContainsKey(orderID))
        {
            dict.Remove(orderID);
            SavePurchaseOrder(dict);
        }
    }

    public void SavePurchaseOrder(Dictionary<string, PurchaseOrder> data)
    {
        Dictionary<string, System.Object> dic = new Dictionary<string, System.Object>();
        foreach (KeyValuePair<string, PurchaseOrder> kv in data)
        {
            dic.Add(kv.Key, kv.Value.GetHT());
        }
        string info = MiniJSON.Json.Serialize(dic);
        PlayerPrefs.SetString("purchaseOrder", info);
        PlayerPrefs.Save();
    }

    //恢复失败
    public void OnRestoredFail(String productId)
    {

    }

    //恢复成功
    public void OnRestoreSuccess(String[] productIds)
    {
        if (productIds != null)
        {
        }
    }

    public void OnRedeemSuccess(String featureID)
    {
        if (RedeemSuccessEvent != null)
        {
            RedeemSuccessEvent(featureID);
        }
        PlayerPrefs.Save();
    }

    public void OnRedeemFail(String featureID)
    {
        if (RedeemFailedEvent != null)
        {
            RedeemFailedEvent(featureID);
        }
    }

    public void OnGetPredictPaymentSuccess(String data)
    {
        if (OnGetPredictPaymentSuccessEvent != null)
        {
            OnGetPredictPaymentSuccessEvent(data);
        }
    }

    public void screenShot(int score)
    {
        StartCoroutine(ScreenShot(score));
    }

    private static IEnumerator ScreenShot(int score)
    {
        Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        yield return new WaitForEndOfFrame();
        tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        tex.Apply();
        byte[] bytes = tex.EncodeToPNG();
        Destroy(tex);
        print("screensho");

        SkyNet.PostSnSMessageBytes(1, score.ToString(), bytes);
    }

    //商的奖励可以领了
    public void OnGameVideoAdReady(string positionId)
    {
        XiaoMiAdManager.OnVideoAdReady();
    }

    public void OnInterstitialAdReady(string positionId)
    {
        XiaoMiAdManager.OnInterstitialAdReady();

    }

    public void OnGetVideoReward(string success)
    {

        XiaoMiAdManager.OnGetVideoReward(success.Equals("true"));
    }

    public void OnGetInterstitialReward(string success)
    {
        XiaoMiAdManager.OnGetInterstitialReward(success.Equals("true"));
    }

    public void OnGetAndroidInterstitialAdReady(string blockId)
    {

    }


    public void OnInterstitialAdClose(string blockId)
    {
        if (OnInterstitialAdFinish != null)
        {
            OnInterstitialAdFinish(blockId);
        }
    }

    //SDK 更新广告信息完成
    public void OnGetAdInformation(string adInfo)
    {
        SkyNet.SkyNetDebugLog("OnGetAdInformation:" + adInfo);
    }

    //检测视频广告是否准备好
    public void OnVideoAdReady(string adReady)
    {
        SkyNet.SkyNetDebugLog("OnVideoAdReady:" + adReady);
    }

    //SDK 以回调编号应答的结果
    public void OnSDKCallback(string dataJson)
    {
        HCallbackHelper.HandleCallbacks(dataJson);
    }

    //视频播放完成
    public void OnGetRewards(string msg)
    {
        SkyNet.SkyNetDebugLog("OnGetRewards:" + msg);
        if (OnVideoAdFinish != null)
        {
            OnVideoAdFinish(msg == "YES");
        }
    }

    //初始化失败
    public void OnInitFailure(string msg)
    {
        if (OnInitFailureEvent != null)
        {
            OnInitFailureEvent(msg);
        }
    }

    //登入成功
    public void OnLoginSuccess(string uid)
    {
        if (OnLoginSuccessEvent != null)
        {
            OnLoginSuccessEvent(uid);
        }
    }

    //登入失败
    public void OnLoginFailure(string msg)
    {
        if (OnLoginFailureEvent != null)
        {
            OnLoginFailureEvent(msg);
        }
    }

    public void OnGetBbsNoticeCount(string arg)
    {
        int count = 0;
        int.TryParse(arg, out count);
    }

    public void onBindPhone(string arg)
    {
        bool success = arg[0].Equals('1');
        if (success)
        {
            if (UIMgr.IsPageActive(UIPage.Login))
            {
                WelfareDialog.Instance.Close();
                UIMgr.Get<LoginDialog>(UIPage.Login).Login();
                if (Application.platform == RuntimePlatform.Android)
                    WelfareDialog.Instance.onBindResult(success);
            }
            else
            {
                WelfareDialog.Instance.onBindResult(success);
            }
          
        }
        else
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("绑定手机失败！", "提示", "确定", null, DialogMood.Common);
        }
    }

    public void onLoginByPhone(string arg)
    {
        onBindPhone(arg);
    }


    public void onAuth(string arg)
    {
        bool success = arg[0].Equals('1');
        WelfareDialog.Instance.onAuthResult(success);
    }

    public void onBindWQQ(string arg)
    {
        bool success = arg[0].Equals('1');
        WelfareDialog.Instance.onBindWQQResult(success);
    }

    public void onGetVerificationCodeFail(string arg)
    {
         UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("获取验证码失败,24小时内已经超过10次或者已绑定其他手机", "提示", "确定", null, DialogMood.Common);
    }

    void Update()
    {
        if(m_chectCount > 0 && m_nextCheckTime < DateTime.Now)
        {
            m_chectCount--;
            m_nextCheckTime = DateTime.Now.AddSeconds(CHECK_TIMESPAN_SECOND);
            _DoCheckMissOrder();
        }
    }

    public void _TestOrder()
    {
        onCreateOrder("CM6180262148/com.dalnorex.garfield.diamond60");
    }

    //检查未回调的订单
    public void CheckMissOrder()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
            return;
        Dictionary<string, PurchaseOrder> dicOrders = GetAllPurchaseOrder();
        if (dicOrders.Count == 0)
        return;
        //orderId/productId/
        List<string> deleteKeys = new List<string>();
        foreach (KeyValuePair<string, PurchaseOrder> kv in dicOrders)
        {
            if (kv.Value.checkedCount > 2)
            {
                deleteKeys.Add(kv.Key);
            }
            kv.Value.checkedCount++;
        }
        for(int i = 0; i < deleteKeys.Count; i++)
        {
            if (dicOrders.ContainsKey(deleteKeys[i]))
                dicOrders.Remove(deleteKeys[i]);
        }
        SavePurchaseOrder(dicOrders);
        m_chectCount = 3;
        m_nextCheckTime = DateTime.Now.AddSeconds(1);
    }

    void _DoCheckMissOrder()
    {
        Dictionary<string, PurchaseOrder> dicOrders = GetAllPurchaseOrder();
        if (dicOrders.Count > 0)
        {
            //orderId/productId/
            foreach (KeyValuePair<string, PurchaseOrder> kv in dicOrders)
            {
                System.Collections.Hashtable postData = new System.Collections.Hashtable();
                postData.Add("orderId", kv.Key);
                DatacontrollerMgr.shareInstance().PostMessage(ORDER_PATH, new DelegatePesponse(CheckMissOrderCB), postData, false, 12f);
            }
        }
    }

    public void CheckMissOrderCB(System.Collections.Hashtable ht)
    {
        GlobalConfig.MyDebugLog("untiy CheckMissOrderCB", Log_Type.Error);
        if (ht != null && ht["code"].ToString().Equals("200") && ht["msg"].ToString().Equals("success") && ht["result"] != null)
        {
            System.Collections.ArrayList ary = (System.Collections.ArrayList)ht["result"];
            if(ary!=null)
            {
                JSONReader ar=new JSONReader();
            System.Collections.ArrayList objs = ar.GetArrayFromRawArrayWithType(ary, typeof(CheckOrderDataStruct));
            if (objs != null && objs.Count > 0)
            {
                foreach (CheckOrderDataStruct odata in objs)
                {
                    if (odata != null)
                    {
                        PurchaseOrder po = GetPurchaseOrder(odata.orderId);
                        if (po != null)
                        {
                            if (odata.success == 0 && odata.status == 0)
                            {
                                RemovePurchaseOrder(po.orderId);
                                //赠送道具
                                PlayerItemManager.AddItemsByPrizeId(GetRewardIDByFeatureID(po.featureID), FlowReason.CheckOrder);
                                //发消息让服务器修改
                                System.Collections.Hashtable postData = new System.Collections.Hashtable();
                                postData.Add("orderId", odata.orderId);
                                DatacontrollerMgr.shareInstance().PostMessage(ORDER_UPDATE_PATH, null, postData, false, 12f);
                                GlobalConfig.MyDebugLog("untiy CheckMissOrderCB  finish", Log_Type.Error);
                                
                            }
                            else
                            {
                                RemovePurchaseOrder(po.orderId);
                                GlobalConfig.MyDebugLog("untiy CheckMissOrderCB  has checked", Log_Type.Error);
                            }
                        }
                    }
                }
            }
            }
            
        }
        else
        {
            GlobalConfig.MyDebugLog("got not response from server for CheckMissOrder data.", Log_Type.Error);
        }
    }

    int GetRewardIDByFeatureID(string featureID)
    {
        ConfigProductInfo[] PRODUCT_INFO = ConfigProductInfo.datas;
        for (int i = 0; i < PRODUCT_INFO.Length; i++)
        {
            ConfigProductInfo data = PRODUCT_INFO[i];
            if (data.ProductId.Equals(featureID))
            {
                return data.RewardID;
            }
        }
        return 0;
    }
}
