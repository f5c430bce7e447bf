/*
 * Queues game-server requests and advances them by hand each frame. PostMessage answers a failed
 * check with a null callback; otherwise it adds common parameters and stores a PostMessageInfo
 * holding two enumerators. Message sends the request and decodes the reply, while WaitMessage
 * fires a timeout. Update steps both every frame. Whichever finishes first flags the entry done
 * through RemoveMsgInfoFromList, and a later Update disposes and drops it. A counter of requests
 * that asked for the waiting icon decides when the waiting page opens and closes, and order-check
 * requests skip the queue as an ordinary coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Random = UnityEngine.Random;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using UnityEngine.Experimental.Networking;

/// <summary>
/// One queued request, shared by its two enumerators and Update; isDone is the signal that Update
/// may remove it.
/// </summary>
class PostMessageInfo
{
    public int MsgID;
    public string url;
    public IEnumerator ResponseListerner;
    public IEnumerator TimeOutHandler;
    public UnityWebRequest Connection;
    public bool showWaitingIcon;
    public bool isDone;
    public string ResponseString = string.Empty;
}

public class DatacontrollerMgr : BaseDataController
{
    static DatacontrollerMgr _Instance;

    List<PostMessageInfo> mPostList;
    public bool IsUIReady = false;
    /// <summary>
    /// Counts queued requests that asked for the waiting icon; the page opens when it leaves zero
    /// and closes when Update brings it back to zero.
    /// </summary>
    int m_loadingUITimer = 0; // showload > 0 显示
    BaseUI m_loadUI;

    /// <summary>
    /// Next request id, starting at 1; the enumerators use it to find their own entry in mPostList.
    /// </summary>
    int _msgIdSeed = 1;

    public static DatacontrollerMgr shareInstance()
    {
        if (_Instance == null)
        {
            GameObject go = new GameObject("DataControllerMgr");
            // AddComponent runs Awake at once, which stores the instance and keeps the object
            // across scene loads.
            _Instance = go.AddComponent<DatacontrollerMgr>();
        }

        return _Instance;
    }

    void Awake()
    {
        _Instance = this;
        IsUIReady = false;
        mPostList = new List<PostMessageInfo>();
        DontDestroyOnLoad(this);
    }

    void Update()
    {
        PostMessageInfo pmi = null;
        int lastLoadingUITimer = m_loadingUITimer;
        // i advances only past entries that stay, because RemoveAt shifts the next entry into slot
        // i.
        for (int i = 0; i < mPostList.Count;)
        {
            pmi = mPostList[i];
            if (pmi.isDone)
            {
                pmi.Connection.Dispose();
                mPostList.RemoveAt(i);
                if (pmi.showWaitingIcon)
                {
                    m_loadingUITimer--;
                }
            }
            else
            {
                if (pmi.ResponseListerner != null)
                {
                    // Stepped here instead of through StartCoroutine, so yielded values are
                    // ignored and each call advances the request by one step.
                    pmi.ResponseListerner.MoveNext();
                }
                if (pmi.TimeOutHandler != null)
                {
                    pmi.TimeOutHandler.MoveNext();
                }
                i++;
            }
        }

        // Example: two icon requests make the counter 2; the first removal leaves 1 and the page
        // stays, and the second reaches 0 and closes it.
        if (lastLoadingUITimer > 0 && m_loadingUITimer == 0)
        {
            if (m_loadUI != null)
            {
                m_loadUI.CloseAndNoOpenPreWind();
                m_loadUI = null;
            }
        }
    }

    /// <summary>
    /// The table is sent as RSA-encrypted JSON and the reply is decrypted with the same public key;
    /// on a transport error this only logs, and the callback is not called.
    /// </summary>
    IEnumerator RSAMessage(string url, DelegatePesponse reqDelegate, Hashtable ht)
    {
        string postString = MiniJSON2.jsonEncode(ht);
        string rsaStr = RSAUtils.RSAEncrypt(GlobalConfig.ORDER_RSA_PUBLISH_KEY, postString);
        Debug.LogError(rsaStr);
        WWW www = new WWW(url, Encoding.UTF8.GetBytes(rsaStr));

        while (!www.isDone)
        {
            yield return 1;
        }

        if (www.error == null)
        {
            string jsons = Encoding.UTF8.GetString(www.bytes);
            jsons = RSAUtils.RSADecryptByPublicKey(GlobalConfig.ORDER_RSA_PUBLISH_KEY, jsons);
            if (reqDelegate != null)
            {
                reqDelegate(MiniJSON2.jsonDecode(jsons) as Hashtable);
            }
        }
        else
        {
            GlobalConfig.MyDebugLog("www error RSAMessage: " + www.error + " url:" + url, Log_Type.Normal);
        }

        yield break;
    }

    public void PostMessage( string url, DelegatePesponse reqDelegate, Hashtable ht, bool showWaitingIcon = false, float dOutTime = 12f,bool isCheckOrder = false)
    {
        // Non-release builds refuse to send over mobile data; this and each check below call back
        // with null at once, before anything is queued.
        if (!GlobalConfig.bReleaseVersion && Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            GlobalConfig.MyDebugLog("发送消息失败，4G网络连不上内网，url:" + url, Log_Type.Error);
            if(shareInstance().IsUIReady && !UIMgr.IsPageActive(UIPage.DialogPage))
            {
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("网络异常，4G网络连不上内网", "提示", "确定", null, DialogMood.Common);
            }

            reqDelegate(null);
            return;
        }

        // Before login, only the login request itself may go out.
        if (!UserInfoManager.s_Instance.IsLogin && url != UserInfoManager.LOGLIN_USER_INFO)
        {
            GlobalConfig.MyDebugLog("发送消息失败，未登录游戏服务器，url:" + url, Log_Type.Error);
            reqDelegate(null);
            return;
        }

        if (NetworkUtils.NetworkAvailable() == false)
        {
            GlobalConfig.MyDebugLog("发送消息失败，无网络，url:" + url, Log_Type.Error);
            reqDelegate(null);
            return;
        }

        if (string.IsNullOrEmpty(UserInfoManager.s_Instance.UserUID))
        {
            reqDelegate(null);
            return;
        }

        // This return comes before CheckCommonParam, so order-check requests get no common
        // parameters, no timeout and no waiting icon.
        if (isCheckOrder)
        {
            url = GlobalConfig.order_check_url + url;
            StartCoroutine(RSAMessage(url, reqDelegate, ht));
            return;
        }

        //基础参数处理
        CheckCommonParam(ht);

        url = GlobalConfig.server_base_url + url;

        PostMessageInfo pmg = new PostMessageInfo();
        pmg.MsgID = _msgIdSeed++;
        pmg.ResponseListerner = Message(pmg, url, reqDelegate, ht);
        // WaitMessage also copies showWaitingIcon onto the entry at its first step, which Update
        // runs before the entry can be flagged done, so the decrement in Update matches the
        // increment below.
        pmg.TimeOutHandler = WaitMessage(pmg, dOutTime, reqDelegate,url,showWaitingIcon);
        pmg.url = url;

        mPostList.Add(pmg);

        if (showWaitingIcon)
        {
            // The page is opened only for the first icon request and only once the UI is ready;
            // later requests just raise the counter.
            if (m_loadingUITimer == 0 && IsUIReady)
            {
                m_loadUI = UIMgr.Get(UIPage.WaitingPage);
                m_loadUI.Open();
            }
            m_loadingUITimer++;
        }
    }

    /// <summary>
    /// Adds only the keys the caller left out, so caller values win, and the caller's table is
    /// changed in place.
    /// </summary>
    void CheckCommonParam(Hashtable ht)
    {
        if (!ht.ContainsKey("uid"))
        {
            ht.Add("uid", UserInfoManager.s_Instance.UserUID);
        }

        if (!ht.ContainsKey("plat_id"))
        {
            ht.Add("plat_id", GlobalConfig.GetPlatformId);
        }

        if (!ht.ContainsKey("channel_id"))
        {
            ht.Add("channel_id", GlobalConfig.ChannelId);
        }

        if (!ht.ContainsKey("version"))
        {
            ht.Add("version", GlobalConfig.GetVersion);
        }

        if (!ht.ContainsKey("payType"))
        {
            int simType = SkyNet.GetSimCardType();
            // A SIM type of -1 is sent as "ALL"; any other value is sent as its number.
            if (simType != -1)
            {
                ht.Add("payType", SkyNet.GetSimCardType().ToString());
            }

            else
            {
                ht.Add("payType", "ALL");
            }
        }
    }

    IEnumerator Message(PostMessageInfo container, string url, DelegatePesponse reqDelegate, Hashtable ht, bool isCheckOrder = false)
    {

        UnityWebRequest www;

        // A null or empty table becomes a GET with no body.
        if (ht == null || ht.Count <= 0)
        {
            www = UnityWebRequest.Get(url);
            SkyNet.SkyNetDebugLog("MSG ID:" + container.MsgID + " url=" + url +" GET");
        }
        else
        {

            if (isCheckOrder == true)
            {
                string postString = MiniJSON2.jsonEncode(ht);
                Debug.LogError(postString);
                string rsaStr = RSAUtils.RSAEncrypt(GlobalConfig.ORDER_RSA_PUBLISH_KEY , postString);
                Debug.LogError(rsaStr);
                www = UnityWebRequest.Post(url, rsaStr);
            }
            else
            {
                WWWForm wwwform = getForm(ht);
                SkyNet.SkyNetDebugLog("MSG ID:" + container.MsgID + " url=" + url + "; postString == " + normalizeParameters(ht, true));
                www = UnityWebRequest.Post(url, wwwform);
            }

        }

        container.url = url;
        container.Connection = www;
        
        // Under Update's manual stepping, the returned operation is not awaited; the loop below is
        // what waits for completion.
        yield return www.Send();

        while (!www.isDone)
        {
            yield return 1;
        }

        if (isCheckOrder == true)
        {
            Debug.LogError(url);
        }

        if (www.error == null)
        {
            if (reqDelegate != null)
            {
                // delivered keeps a failure inside the callback from causing a second, null
                // callback; a failure while decoding or casting gives one null callback.
                bool delivered = false;
                try
                {
                    string jsons = www.downloadHandler.text;
                    if(isCheckOrder == true)
                    {
                        jsons = RSAUtils.RSADecryptByPublicKey(GlobalConfig.ORDER_RSA_PUBLISH_KEY, jsons);
                        Debug.LogError(" test  jsons = " + jsons);
                    }
                    else
                    {
                        jsons = GetJsonFormXXTea(jsons);
                    }
                    
                    SkyNet.SkyNetDebugLog("net jsons == " + jsons);
                    SkyNet.SkyNetDebugLog("MSG ID:" + container.MsgID + " FromReq == " + url);

                    container.ResponseString = jsons;

                    Hashtable jsonHt = (Hashtable)MiniJSON2.jsonDecode(container.ResponseString);

                    delivered = true;
                    reqDelegate(jsonHt);
                }
                catch (Exception e)
                {
                    if (!delivered)
                    {
                        reqDelegate(null);
                    }
                    Debug.LogError("严重bug,解析服务器数据异常,e:" + e);
                }

            }
        }
        else
        {
            GlobalConfig.MyDebugLog("www error test: " + www.error + " url:" + url, Log_Type.Normal);

            if (reqDelegate != null)
            {
                reqDelegate(null);
            }
        }

        // Reached after both the success and the error branch, flagging the entry for removal.
        RemoveMsgInfoFromList(container.MsgID);

        yield break;
    }


    /// <summary>
    /// Only flags the entry and leaves removal to Update, so mPostList isn't changed while Update
    /// is looping over it and stepping these enumerators.
    /// </summary>
    private void RemoveMsgInfoFromList(int id)
    {
        for (int i = 0; i < mPostList.Count; i++)
        {
            if (mPostList[i].MsgID == id)
            {
                mPostList[i].isDone = true;
                break;
            }
        }
    }

    IEnumerator WaitMessage(PostMessageInfo container, float dOutTime, DelegatePesponse reqDelegate,string url, bool showWaitingIcon = false)
    {
        container.showWaitingIcon = showWaitingIcon;

        // Counts real time from the first step, not from PostMessage, unaffected by time scale;
        // with dOutTime 12 the null callback fires on the first step after more than 12 seconds.
        float startTime = Time.realtimeSinceStartup;

        while (Time.realtimeSinceStartup - startTime <= dOutTime)
        {
            yield return 0;
        }

        if (reqDelegate != null)
        {
            reqDelegate(null);
        }

        RemoveMsgInfoFromList(container.MsgID);

        yield break;
    }
}
