/*
 * Sends the endless-mode leaderboard requests through DatacontrollerMgr and turns the replies into
 * RankDataMgr updates. Each request method stores the caller's callback and context in fields,
 * posts a Hashtable of parameters, and names a private handler for the reply. Each handler treats
 * a null reply as no network and error_code 0 as success. On success it parses the data with
 * JSONReader, pushes the results into RankDataMgr and only then invokes the stored callback, so a
 * caller that gets true can read RankDataMgr straight away. All callers go through the static
 * s_Instance.
 */
using System;
using System.Collections;
using UnityEngine;

public class RankNetwork
{
	private const string REQ_RANK_LIST = "user/endlessRankByScore";

    private const string UPLOAD_RANK_SCORE = "user/updateEndlessScore";

    /// <summary>
    /// This is the single shared instance, so all callers share the request state fields below.
    /// </summary>
    public static readonly RankNetwork s_Instance = new RankNetwork();

	
    private const string ENDLESS_RANK_CONFIG = "user/endlessRankConfig";

	#region public

    /// <summary>
    /// Each callback or context field holds only the latest request of its kind. A newer call
    /// overwrites it, and the reply to an older request is then handled with the newer values.
    /// </summary>
    private Action<bool> mOnRankListBack;
    private Action mOnUploadScoreComplete;
    private Action<bool> m_onEndlessRankConfigBack;

    private int mRankType;
    private int mStartIndex;

    /// <summary>
    /// Set on each ReqRankList call; decides whether a missing reply opens the network dialog.
    /// </summary>
    private bool bNeedShowTip = false;

    private const string ENDLESS_RANK_AWARD = "user/endlessRankAward";

    public void ReqCheckReward()
    {
        Hashtable ht = new Hashtable();
        DatacontrollerMgr.shareInstance().PostMessage(ENDLESS_RANK_AWARD, new DelegatePesponse(CheckRewardBack), ht, false);
    }

    void CheckRewardBack(Hashtable ht)
    {

    }

    /// <summary>
    /// 请求排行榜
    /// </summary>
    public void ReqRankList(int beginIndex, int reqCount, int rankType, Action<bool> callback, bool needShowTip = false, bool needShowWaitIcon = false)
    {
        // The rank type and start index are kept because RankListBack needs them to choose which
        // RankDataMgr list to update.
        bNeedShowTip = needShowTip;
        mRankType = rankType;
        mStartIndex = beginIndex;
        mOnRankListBack = callback;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("indexbegin", beginIndex);
        ht.Add("indexcount", reqCount);
        ht.Add("ishead", 1);
        ht.Add("isNew", 1);
        DatacontrollerMgr.shareInstance().PostMessage(REQ_RANK_LIST, new DelegatePesponse(RankListBack), ht, needShowWaitIcon);
    }
    /// <summary>
    /// 真实的获取返回信息
    /// </summary>
    /// <param name="ht"></param>
    void RankListBack(Hashtable ht)
    {
        // A null reply is taken as no connection. The dialog and log appear only when the caller
        // asked for tips, but the callback still gets false.
        if (ht == null)
        {
            if (bNeedShowTip)
            {
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("请连接网络！", "提示", "确定", null, DialogMood.Common);
                GlobalConfig.MyDebugLog("ReqRankList error no net work", Log_Type.Error);
            }
            if (mOnRankListBack != null)
            {
                mOnRankListBack(false);
            }
            return;
        }
        // error_code is parsed from its text form. 0 continues with parsing; any other value is
        // logged and reported to the callback as false.
        int resultCode = int.Parse(ht["error_code"].ToString());
        if (resultCode == 0)
        {
            Hashtable data = (Hashtable)ht["data"];
            JSONReader r = new JSONReader();	
            
            //myrank
            RankData rank_hash = null;
            // myRank is optional. When present, its score is stored as
            // GDM.GameData.nServiceBestScore and saved at once, before the other sections are
            // read.
            if (data["myRank"] != null && data["myRank"] is Hashtable)
            {
                Hashtable temp_RankData_Hashtable = (Hashtable)data["myRank"];
                rank_hash = r.GetObjectFromHashtableWithType(temp_RankData_Hashtable, typeof(RankData)) as RankData;
                GDM.GameData.nServiceBestScore = rank_hash.score;
                GDM.GameData.Save();
            }

            //lastmyrank
            RankData lastmyrank = null;
            if (data["lastMyRank"] != null && data["lastMyRank"] is Hashtable)
            {
                Hashtable temp_LastMyRankData_Hashtable = (Hashtable)data["lastMyRank"];
                lastmyrank = r.GetObjectFromHashtableWithType(temp_LastMyRankData_Hashtable, typeof(RankData)) as RankData;
            }

            //rank
            ArrayList temp_RankData_arrayList = (ArrayList)data["rank"];
            // rank and lastRank are cast to ArrayList directly. userRank is read only when
            // present; otherwise null is passed to the converter.
            ArrayList rank_arr = r.GetArrayFromRawArrayWithType(temp_RankData_arrayList, typeof(RankData));
            //lastrank
            ArrayList temp_LastRankData_arrayList = (ArrayList)data["lastRank"];
            ArrayList lastrank_arr = r.GetArrayFromRawArrayWithType(temp_LastRankData_arrayList, typeof(RankData));

            ArrayList temp_RankList_arrayList;
            if (data["userRank"] != null)
            {
                temp_RankList_arrayList = (ArrayList)data["userRank"];
            }
            else
            {
                temp_RankList_arrayList = null;
            }
            ArrayList userrank_arr = r.GetArrayFromRawArrayWithType(temp_RankList_arrayList, typeof(RankData));

            // seasonendtime has to be present and parse as an unsigned integer.
            uint endTime = uint.Parse(data["seasonendtime"].ToString());

            // RankDataMgr is touched only after every section has been parsed, in this order: my
            // rank, last rank, list, last-season list, nearest list, season end time.
            if (rank_hash != null)
            {
                RankDataMgr.s_Instance.UpdateMyRankData(rank_hash);
            }

            if (lastmyrank != null)
            {
                RankDataMgr.s_Instance.UpdateMyLastRankData(lastmyrank);
            }

            if (rank_arr != null)
            {
                // Types 0 and 1 both replace the normal list. Type 2 goes to the result list
                // together with the request's start index; for example, a request begun at 20
                // passes 20. Any other type updates neither list.
                switch (mRankType)
                {
                    case 0: RankDataMgr.s_Instance.UpdateNarmalRankData(rank_arr); break;
                    case 1: RankDataMgr.s_Instance.UpdateNarmalRankData(rank_arr); break;
                    case 2: RankDataMgr.s_Instance.UpdateResultRankData(rank_arr, mStartIndex); break;
                }
            }

            if (lastrank_arr != null)
            {
                RankDataMgr.s_Instance.UpdateLastReasonRankData(lastrank_arr);
            }

            if (userrank_arr != null)
            {
                RankDataMgr.s_Instance.UpdateNearestRankData(userrank_arr);
            }

            RankDataMgr.s_Instance.UpdateSeasonEndTime(endTime);

            if (mOnRankListBack != null)
            {
                mOnRankListBack(true);
            }
        }
        else
        {
            // On a server error the callback reports failure.
            GlobalConfig.MyDebugLog("errorCode = " + resultCode, Log_Type.Error);
            if (mOnRankListBack != null)
            {
                mOnRankListBack(false);
            }
        }
    }



    /// <summary>
    /// 上传排行榜分数
    /// </summary>
    /// <param name="score"></param>
    public void UploadRankScore(int score, Action act, int dis = 0, int palyTime = 0,int gold = 0, int collectPropNum = 0)
    {
        // When SkyNet.hasCheatedSoftware() returns true, nothing is posted and act is not called,
        // so a caller waiting on act gets no completion.
        if (SkyNet.hasCheatedSoftware())
        {
            return;
        }

        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        // The role id, level and head icon come from local state: the selected elf id, its status
        // from ElfMgr, and the IconName of its ConfigElfInitData entry.
        int roleId = GDM.GameData.ElfData.selectedElfId;
        var elfStatus = ElfMgr.GetElfStatus();
        var elfInitData = ConfigElfInitData.GetByKey(roleId);
        string roleIcon = elfInitData.IconName;
        
        ht.Add("uid", uid);
        ht.Add("endlessScore", score);
        ht.Add("role_id", roleId);
        ht.Add("role_level", elfStatus.lv);
        ht.Add("head", roleIcon);
        ht.Add("collect", collectPropNum);
        ht.Add("distance", dis);
        ht.Add("play_time", palyTime);
        ht.Add("gold", gold);
        mOnUploadScoreComplete = act;
        DatacontrollerMgr.shareInstance().PostMessage(UPLOAD_RANK_SCORE, new DelegatePesponse(UploadRankBack), ht, false);
  
    }
    /// <summary>
    /// Runs act immediately when one is given; no request is made.
    /// </summary>
    public void SNYCScore(Action act = null)
    {
        if(act != null)
            act();
            
    }

    /// <summary>
    /// The stored action runs after every reply, whether the network failed, the server returned an
    /// error or the upload succeeded. It therefore signals completion, not success.
    /// </summary>
    void UploadRankBack(Hashtable ht)
    {
        if (ht == null)
        {
            GlobalConfig.MyDebugLog("UploadRankScore no net work", Log_Type.Normal);
            if (mOnUploadScoreComplete != null)
            {
                mOnUploadScoreComplete();
            }
            return;
        }
        int resultCode = int.Parse(ht["error_code"].ToString());
        
        if (resultCode == 0)
        {
            GlobalConfig.MyDebugLog("Upload score success !!", Log_Type.Normal);
            // The rank_func tracking event is sent only after a successful upload.
            GarfieldDsTrack.CustomEventFlow("rank_func", "upload_rank_data",string.Empty,string.Empty);
        }
        else
        {
            GlobalConfig.MyDebugLog("errorCode == " + resultCode, Log_Type.Normal);
        }
        
        if (mOnUploadScoreComplete != null)
        {
            mOnUploadScoreComplete();
        }
    }

    #endregion
    /// <summary>
    /// 请求积分赛排行版
    /// </summary>
    /// <param name="callback"></param>
    public void ReqEndlessRankConfig(Action<bool> callback, bool needShowWaitIcon = false)
    {
        m_onEndlessRankConfigBack = callback;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        DatacontrollerMgr.shareInstance().PostMessage(ENDLESS_RANK_CONFIG, new DelegatePesponse(EndlessRankConfigBack), ht, needShowWaitIcon);
    }

    void EndlessRankConfigBack(Hashtable ht)
    {
        if(ht == null)
        {
            if(m_onEndlessRankConfigBack != null)
            {
                m_onEndlessRankConfigBack(false);
            }
            return;
        }
        int resultCode = int.Parse(ht["error_code"].ToString());
        if (resultCode == 0)
        {
            JSONReader r = new JSONReader();
            // On success, the data array is converted to EndlessRankConfig entries and handed to
            // RankDataMgr as a whole list.
            ArrayList rank_arr = r.GetArrayFromRawArrayWithType((ArrayList)ht["data"], typeof(EndlessRankConfig));
            RankDataMgr.s_Instance.UpdateEndlessRankConfig(rank_arr);
            if (m_onEndlessRankConfigBack != null)
            {
                m_onEndlessRankConfigBack(true);
            }
        }
        else
        {
            // As with the rank list, the callback reports failure on a server error.
            GlobalConfig.MyDebugLog("errorCode = " + resultCode, Log_Type.Error);
            if (m_onEndlessRankConfigBack != null)
            {
                m_onEndlessRankConfigBack(false);
            }
        }
    }
}
