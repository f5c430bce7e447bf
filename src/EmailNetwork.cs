/*
 * Singleton client for the mail endpoints. Each public request method stores the caller's callback
 * in a field, posts a Hashtable through DatacontrollerMgr and handles the reply in a matching
 * private method, which parses error_code and updates EmailDataMgr. Because each callback lives in
 * a single field, a second request of the same kind made before the first reply replaces the first
 * caller's callback. The mail-count reply also checks server_time for a day rollover and resets
 * daily local counters. A CD-key reply turns its reward list into a GainItemDialog or shows an OK
 * dialog for known error codes.
 */
using System;
using System.Collections;

public class EmailNetwork
{
    public static readonly EmailNetwork s_Instance = new EmailNetwork();

    const string REQ_EMAIL_LIST = "message/list";
    const string REQ_EMAIL_NUM = "message/number";
    const string RECV_ONE_EMAIL = "message/recv";
    const string CDKey = "common/cdkey";

    Action mEmailUICallBack;
    Action mEmailNumberCallBack;
    Action mReceiveMailCallBack;
    Action<int> mOnCheckNotice;

    /// <summary>
    /// Builds a fresh table on each access, so callers can add mail_id without touching other
    /// requests.
    /// </summary>
    private Hashtable getHashTable
    {
        get
        {
            Hashtable requestData = new Hashtable();
            string uid = UserInfoManager.s_Instance.UserUID;
            requestData.Add("plat_id", GlobalConfig.GetPlatformId);
            requestData.Add("channel_id", GlobalConfig.ChannelId);
            requestData.Add("version", GlobalConfig.GetVersion);
            requestData.Add("uid", uid);
            return requestData;
        }
    }

    public void RequestEmailNumber(Action act)
    {
        mEmailNumberCallBack = act;
        // The reply goes to EmailNumberBack, which invokes act whether or not the network
        // answered.
        DatacontrollerMgr.shareInstance().PostMessage(REQ_EMAIL_NUM, EmailNumberBack, getHashTable);
    }

    void EmailNumberBack(Hashtable ht)
    {
        if (ht != null)
        {
            int appError = int.Parse(ht["error_code"].ToString());
            if (appError == (int)MessageErrorCode.MessageSuccess)
            {
                Hashtable table = (Hashtable)ht["data"];
                int emailCount = int.Parse(table["mailCount"].ToString());
                EmailDataMgr.s_Instance.UpdateEmailNumber(emailCount);
            }
            else
            {
                GlobalConfig.MyDebugLog("error code : " + appError);
            }

            // Read for every non-null reply, even when error_code is not success.
            long serverTime             = long.Parse(ht["server_time"].ToString());
            long nextDayTimeStamp       = (long)GDM.GameData.NextDayTimeStamp;
            // NextDayTimeStamp marks the end of the last day seen. A server time past it means a
            // new day has started, so the stamp moves to one past 23:59:59 of the server's current
            // day, and the daily friend-notification and gift pop-up counters are cleared and
            // saved.
            if (serverTime > nextDayTimeStamp)
            {
                DateTime tSeverTime             = Utils.GetTime(serverTime.ToString());
                DateTime tNextTime              = new DateTime(tSeverTime.Year, tSeverTime.Month, tSeverTime.Day, 23, 59, 59);
                GDM.GameData.NextDayTimeStamp   = Utils.ConvertDateTimeInt(tNextTime) + 1;
                GDM.SaveGameData();

                GDM.LocalFriendData.ClearLocalNotificationStats();
                GDM.LocalFriendData.Save();

                GDM.GiftLocalData.ClearGiftsPopTimes();
                GDM.GiftLocalData.Save();
            }
        }
        else
        {
            GlobalConfig.MyDebugLog("no network !");
            // With no reply the count is set to zero rather than left as it was.
            EmailDataMgr.s_Instance.UpdateEmailNumber(0);
        }

        if (mEmailNumberCallBack != null)
        {
            mEmailNumberCallBack();
        }
    }

    public void RequestEmailList(Action act)
    {
        mEmailUICallBack = act;
        DatacontrollerMgr.shareInstance().PostMessage(REQ_EMAIL_LIST, EmailListBack, getHashTable, true);
    }

    void EmailListBack(Hashtable ht)
    {
        if (ht != null)
        {
            int appError = int.Parse(ht["error_code"].ToString());
            if (appError == (int)MessageErrorCode.MessageSuccess)
            {
                JSONReader jr = new JSONReader();
                // JSONReader converts the raw data entries into EmailData objects before they are
                // stored.
                ArrayList oldEmailList = (ArrayList)ht["data"];
                ArrayList emailList = jr.GetArrayFromRawArrayWithType(oldEmailList, typeof(EmailData));
                EmailDataMgr.s_Instance.UpdateEmailDataList(emailList);
            }
            else if (appError == (int)MessageErrorCode.MessageEmailListIsEmpty)
            {
                EmailDataMgr.s_Instance.ClearEmailData();
            }

            // Runs for any non-null reply, so EmailUI also rebuilds after errors, but it does not
            // run when no reply arrived.
            if (mEmailUICallBack != null)
            {
                mEmailUICallBack();
            }
        }
        else
        {
            GlobalConfig.MyDebugLog("request email list error. no network !!", Log_Type.Error);
        }
    }

    /// <summary>
    /// Posts to the same receive endpoint as ReceiveOneEmail, but leaves local mail data alone and
    /// passes the raw error code back.
    /// </summary>
    public void CheckOneNotice(int noticeId, Action<int> act)
    {
        mOnCheckNotice = act;
        Hashtable ht = getHashTable;
        ht.Add("mail_id", noticeId);
        DatacontrollerMgr.shareInstance().PostMessage(RECV_ONE_EMAIL, OnCheckNoticeBack, ht);
    }

    void OnCheckNoticeBack(Hashtable ht)
    {
        // A missing reply is reported as MessageEmailNotExistConfig, which EmailItem treats like
        // success and stops re-sending.
        if (ht == null)
        {
            if (mOnCheckNotice != null)
            {
                mOnCheckNotice((int)MessageErrorCode.MessageEmailNotExistConfig);
            }

            return;
        }

        int appError = int.Parse(ht["error_code"].ToString());
        if (mOnCheckNotice != null)
        {
            mOnCheckNotice(appError);
        }
    }

    public void ReceiveOneEmail(int emailId, Action act)
    {
        mReceiveMailCallBack = act;
        Hashtable ht = getHashTable;
        ht.Add("mail_id", emailId);
        // The mail is removed from local data before the request is posted, whatever the outcome.
        EmailDataMgr.s_Instance.DeleteMail(emailId);
        DatacontrollerMgr.shareInstance().PostMessage(RECV_ONE_EMAIL, ReceiveOneEmailBack, ht);
    }

    void ReceiveOneEmailBack(Hashtable ht)
    {
        if (ht != null)
        {
            int appError = int.Parse(ht["error_code"].ToString());
            if (appError == (int)MessageErrorCode.MessageSuccess)
            {
                JSONReader jr = new JSONReader();
                ArrayList oldEmailList = (ArrayList)ht["data"];
                // On success the data array holds the received items as RecvEmailData; they are
                // stored before the callback, so the callback can read them.
                ArrayList emailList = jr.GetArrayFromRawArrayWithType(oldEmailList, typeof(RecvEmailData));
                EmailDataMgr.s_Instance.UpdateRecvEmailDataList(emailList);

                // The callback runs only on success; error codes and missing replies are only
                // logged.
                if (mReceiveMailCallBack != null)
                {
                    mReceiveMailCallBack();
                }
            }
            else
            {
                GlobalConfig.MyDebugLog("error code = " + appError, Log_Type.Error);
            }
        }
        else
        {
            GlobalConfig.MyDebugLog("no network !", Log_Type.Error);
        }
    }

    /// <summary>
    /// Sends only uid and the key, without the platform fields that getHashTable adds.
    /// </summary>
    public void RequestCDKeyAward(string cdkey)
    {
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("cdkey", cdkey);
        DatacontrollerMgr.shareInstance().PostMessage(CDKey, CDKeyAwardBack, ht);
    }

    void CDKeyAwardBack(Hashtable ht)
    {
        if (ht != null)
        {
            int appError = int.Parse(ht["error_code"].ToString());
            if (appError == (int)MessageErrorCode.MessageSuccess)
            {
                Hashtable table = (Hashtable)ht["data"];
                JSONReader jr = new JSONReader();
                // Rewards sit under data.list; entries that do not convert to CDKeyData are
                // skipped.
                ArrayList aList = jr.GetArrayFromRawArrayWithType(((ArrayList)table["list"]), typeof(CDKeyData));
                var list = new System.Collections.Generic.List<GainItemData>();
                foreach (var i in aList)
                {
                    CDKeyData cddata = i as CDKeyData;
                    if (cddata != null)
                    {
                        var item = new GainItemData(cddata.goodsid, cddata.goodsnum);
                        list.Add(item);
                        // Saves once per valid entry; the dialog saves again after granting.
                        GDM.SaveGameData();
                    }
                }
                // The default arguments grant the rewards as soon as the dialog opens.
                if (list.Count > 0)
                    UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(list, FlowReason.CDKeyGainItem);
            }
            else if (appError == (int)MessageErrorCode.MessageUseCDKeyError)
            {
                // Each known CD-key error opens an OK dialog with its own message; any other error
                // code, or a missing reply, shows nothing.
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("CDKey不存在！", StringsUtils.GetString(UnityEngine.StringID.TIPS), "确定", null, DialogMood.Common);
            }
            else if (appError == (int)MessageErrorCode.MessageUseCDKeyIsUsed)
            {
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("CDKey已被使用！", StringsUtils.GetString(UnityEngine.StringID.TIPS), "确定", null, DialogMood.Common);
            }
            else if (appError == (int)MessageErrorCode.MessageUseCDKeyIsTimeOut)
            {
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("CDKey已过期！", StringsUtils.GetString(UnityEngine.StringID.TIPS), "确定", null, DialogMood.Common);
            }
        }
    }
}
/// <summary>
/// Shape of one CD-key reward entry; goodsid and goodsnum become a GainItemData, and rewardname is
/// not read here.
/// </summary>
class CDKeyData : IBaseDataObject
{
    public int goodsid { get; set; }
    public int goodsnum { get; set; }
    public string rewardname { get; set; }
}
