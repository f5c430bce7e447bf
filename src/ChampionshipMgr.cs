/*
 * The league (赛尔杯, the race ranking): the one league the server runs at a time, its prize tiers,
 * its help text and the ranking near the player. "user/leagueInfo" gives the league (no league when
 * it answers an error); "user/leagueRank" gives the ranking. The state follows the server clock
 * through the league's times: before startTime a preview, then running until endTime, then prize
 * claiming until prizeEndTime, then ended; with no league it is NONE. OnChangeState is raised when
 * a load or a read of the state finds that the state moved on.
 * m_activityType is a ChampionshipType number: 1 high score, 2 collecting the prop m_collectItemId.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class ChampionshipMgr : SingleTon<ChampionshipMgr>
{
    const string REQ_LEAGUE_INFO = "user/leagueInfo";
    const string REQ_LEAGUE_RANK = "user/leagueRank";

    /// <summary>
    /// Id of the current league, 0 when there is none.
    /// </summary>
    public int m_dCurrentActivityId;
    public int m_activityType;
    public int m_collectItemId;
    public string m_strActivityHelp = string.Empty;
    public List<LeagueReward> m_arrLeagueRewardList = new List<LeagueReward>();
    public List<LeagueRankDataStruct> m_nearestLeagueRankList = new List<LeagueRankDataStruct>();
    public LeagueRankDataStruct m_kMySelfRankData;

    public event Action OnChangeState;

    uint mStartTime;
    uint mEndTime;
    uint mPrizeEndTime;
    LEAGUE_STATE mLastState = LEAGUE_STATE.NONE;

    Action mOnLoadData;
    Action mOnLoadRankData;

    /// <summary>
    /// Server timestamps (seconds) of the league's start and end.
    /// </summary>
    public uint ActivityStartTime { get { return mStartTime; } }
    public uint ActivityEndTime { get { return mEndTime; } }

    public LEAGUE_STATE CurrentActivityState
    {
        get
        {
            LEAGUE_STATE state = ComputeState(ServerTime.Instance.CurrentTimeStamp);
            CheckStateChange(state);
            return state;
        }
    }

    /// <summary>
    /// Seconds until the current state ends (0 when no league or it has ended).
    /// </summary>
    public long CurrentStateRestTime
    {
        get
        {
            uint now = ServerTime.Instance.CurrentTimeStamp;
            switch (ComputeState(now))
            {
                case LEAGUE_STATE.PRE_ACTIVITY:
                    return (long)mStartTime - now;
                case LEAGUE_STATE.ACTIVITI_ING:
                    return (long)mEndTime - now;
                case LEAGUE_STATE.PRIZE_ING:
                    return (long)mPrizeEndTime - now;
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// True while a league of this kind is running.
    /// </summary>
    public bool IsOpenChampionship(ChampionshipType type)
    {
        return m_activityType == (int)type && CurrentActivityState == LEAGUE_STATE.ACTIVITI_ING;
    }

    /// <summary>
    /// Icon of the prop collected in a collecting league (the prop's icon whatever the count; a
    /// negative count asks for the plain icon).
    /// </summary>
    public string GetChampionshipIconSpriteName(int count)
    {
        ConfigProp prop = ConfigProp.GetByKey(m_collectItemId);
        return prop != null ? prop.PropIcon : string.Empty;
    }

    /// <summary>
    /// Called when a run's data is reset. The league keeps nothing per run (its best score is
    /// kept in GameData by league id), so there is nothing to reset here.
    /// </summary>
    public void Clear()
    {
    }

    public void LoadData(Action callback)
    {
        mOnLoadData = callback;
        DatacontrollerMgr.shareInstance().PostMessage(REQ_LEAGUE_INFO, LoadDataBack, RequestTable(), false);
    }

    void LoadDataBack(Hashtable ht)
    {
        if (ht != null)
        {
            int errorCode = int.Parse(ht["error_code"].ToString());
            Hashtable data = ht["data"] as Hashtable;
            if (errorCode == 0 && data != null)
            {
                JSONReader jr = new JSONReader();
                m_dCurrentActivityId = ReadInt(data, "activityId");
                m_activityType = ReadInt(data, "activityType");
                m_collectItemId = ReadInt(data, "collectItemId");
                mStartTime = (uint)ReadLong(data, "startTime");
                mEndTime = (uint)ReadLong(data, "endTime");
                mPrizeEndTime = (uint)ReadLong(data, "prizeEndTime");
                m_strActivityHelp = data["help"] != null ? data["help"].ToString() : string.Empty;
                m_arrLeagueRewardList = new List<LeagueReward>();
                ArrayList rewards = jr.GetArrayFromRawArrayWithType(data["rewards"] as ArrayList, typeof(LeagueReward));
                ApplyListArrayUtils.ApplyAllItem<LeagueReward>(rewards, m_arrLeagueRewardList.Add);
            }
            else
            {
                ClearLeague();
            }
        }
        else
        {
            GlobalConfig.MyDebugLog("load league error. no network !", Log_Type.Error);
        }

        LEAGUE_STATE state = ComputeState(ServerTime.Instance.CurrentTimeStamp);
        CheckStateChange(state);
        Action callback = mOnLoadData;
        mOnLoadData = null;
        // A league with a ranking loads the ranking before the caller hears back.
        if (state == LEAGUE_STATE.ACTIVITI_ING || state == LEAGUE_STATE.PRIZE_ING)
        {
            LoadRankData(callback);
        }
        else if (callback != null)
        {
            callback();
        }
    }

    public void LoadRankData(Action callback)
    {
        mOnLoadRankData = callback;
        Hashtable ht = RequestTable();
        ht.Add("activityId", m_dCurrentActivityId);
        DatacontrollerMgr.shareInstance().PostMessage(REQ_LEAGUE_RANK, LoadRankDataBack, ht, false);
    }

    void LoadRankDataBack(Hashtable ht)
    {
        if (ht != null)
        {
            int errorCode = int.Parse(ht["error_code"].ToString());
            Hashtable data = ht["data"] as Hashtable;
            if (errorCode == 0 && data != null)
            {
                JSONReader jr = new JSONReader();
                m_kMySelfRankData = jr.GetObjectFromHashtableWithType(data["myRank"] as Hashtable, typeof(LeagueRankDataStruct)) as LeagueRankDataStruct;
                m_nearestLeagueRankList = new List<LeagueRankDataStruct>();
                ArrayList rank = jr.GetArrayFromRawArrayWithType(data["rank"] as ArrayList, typeof(LeagueRankDataStruct));
                ApplyListArrayUtils.ApplyAllItem<LeagueRankDataStruct>(rank, m_nearestLeagueRankList.Add);
            }
            else
            {
                GlobalConfig.MyDebugLog("load league rank error code : " + errorCode, Log_Type.Error);
            }
        }
        else
        {
            GlobalConfig.MyDebugLog("load league rank error. no network !", Log_Type.Error);
        }

        Action callback = mOnLoadRankData;
        mOnLoadRankData = null;
        if (callback != null)
        {
            callback();
        }
    }

    LEAGUE_STATE ComputeState(uint now)
    {
        if (m_dCurrentActivityId == 0)
        {
            return LEAGUE_STATE.NONE;
        }
        if (now < mStartTime)
        {
            return LEAGUE_STATE.PRE_ACTIVITY;
        }
        if (now < mEndTime)
        {
            return LEAGUE_STATE.ACTIVITI_ING;
        }
        if (now < mPrizeEndTime)
        {
            return LEAGUE_STATE.PRIZE_ING;
        }
        return LEAGUE_STATE.ACTIVITY_END;
    }

    /// <summary>
    /// The stored state is updated before the event, so handlers that read the state again see
    /// no further change.
    /// </summary>
    void CheckStateChange(LEAGUE_STATE state)
    {
        if (state == mLastState)
        {
            return;
        }
        mLastState = state;
        if (OnChangeState != null)
        {
            OnChangeState();
        }
    }

    void ClearLeague()
    {
        m_dCurrentActivityId = 0;
        m_activityType = 0;
        m_collectItemId = 0;
        mStartTime = mEndTime = mPrizeEndTime = 0;
        m_strActivityHelp = string.Empty;
        m_arrLeagueRewardList = new List<LeagueReward>();
        m_nearestLeagueRankList = new List<LeagueRankDataStruct>();
        m_kMySelfRankData = null;
    }

    Hashtable RequestTable()
    {
        Hashtable ht = new Hashtable();
        ht.Add("uid", UserInfoManager.s_Instance.UserUID);
        ht.Add("plat_id", GlobalConfig.GetPlatformId);
        ht.Add("channel_id", GlobalConfig.ChannelId);
        return ht;
    }

    static int ReadInt(Hashtable data, string key)
    {
        return (int)ReadLong(data, key);
    }

    static long ReadLong(Hashtable data, string key)
    {
        long value = 0;
        if (data[key] != null)
        {
            long.TryParse(data[key].ToString(), out value);
        }
        return value;
    }
}
