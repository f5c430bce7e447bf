/*
 * Holds social data from the server and friend-count reward progress. FriendData and
 * FriendRankData are plain records filled through ApplyListArrayUtils. FriendDataManager is a
 * lazily created single instance that keeps separate lists of friends, strangers, invited players
 * and rankings, and replaces each list wholesale when a new array arrives. The reward properties
 * combine ConfigTask rows, the stored GDM.GameData.CurrentFriendRewardIndex and
 * FriendUI.RewardData to decide whether the next reward can be claimed.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 好友数据
/// </summary>
public class FriendData : IBaseDataObject
{
    /// <summary>
    /// 帐号ＩＤ
    /// </summary>
    public string uid { get; set; } 
    public string nickname { get; set; } 
    /// <summary>
    /// 头像ＵＲＬ
    /// </summary>
    public string head { get; set; }
    public int goldAwardNum { get; set; }
    /// <summary>
    /// 历史记录
    /// </summary>
    public int topScore { get; set; }
    /// <summary>
    /// 精灵等级
    /// </summary>
    public int role_level { get; set; }
}

/// <summary>
/// 好友排行榜数据
/// </summary>
public class FriendRankData : IBaseDataObject
{
    /// <summary>
    /// 头像ＵＲＬ
    /// </summary>
    public string head { get; set; }
    /// <summary>
    /// 玩家等级
    /// </summary>
    public uint level { get; set; }
    public uint role_id { get; set; }
    /// <summary>
    /// 精灵等级
    /// </summary>
    public uint role_level { get; set; }
    /// <summary>
    /// 昵称
    /// </summary>
    public string nickname { get; set; }
    public uint topScore { get; set; }
    public string uid { get; set; }
    /// <summary>
    /// 排名
    /// </summary>
    public uint rank { get; set; }
}
/// <summary>
/// 好友奖励存储
/// </summary>
public class FriendRewardSaveData : SaveAble
{
    /// <summary>
    /// Three claim flags saved through SaveAble, each starting false.
    /// </summary>
    public bool reward1 = false;
    public bool reward2 = false;
    public bool reward3 = false;
}

public class FriendDataManager
{
    static FriendDataManager _Instance = null;
    public static FriendDataManager Instance
    {
        get
        {
            // Created on first access with no arguments, so every caller shares the same lists.
            if (_Instance == null)
                _Instance = new FriendDataManager();

            return _Instance;
        }
    }
    /// <summary>
    /// 是否是编辑模式 
    /// </summary>
    bool bIsEditMode = false;

    public bool IsEditMode
    {
        get
        {
            return bIsEditMode;
        }
        set
        {
            bIsEditMode = value;
        }
    }

    /// <summary>
    /// 我的数据
    /// </summary>
    FriendData mMyInfo = null;   

    public FriendData MyInfo
    {
        get
        {
             return mMyInfo;
        }
        set
        {
             mMyInfo = value;
        }
    }

    /// <summary>
    /// 我的排名数据
    /// </summary>
    FriendRankData mMyRankData = null;

    public FriendRankData MyRankData
    {
        get
        {
            return mMyRankData;
        }
        set
        {
            mMyRankData = value;
        }
    }
    /// <summary>
    /// 好友列表
    /// </summary>
    List<FriendData> mFriendDataList = new List<FriendData>();
    /// <summary>
    /// 陌生人列表
    /// </summary>
    List<FriendData> mStrangerDataList = new List<FriendData>();
    /// <summary>
    /// 绑定好友中但还没有添加成功的列表
    /// </summary>
    List<FriendData> mInvitedDataList = new List<FriendData>();
    /// <summary>
    /// 排行榜单列表
    /// </summary>
    List<FriendRankData> mFriendRankDataList = new List<FriendRankData>();

    /// <summary>
    /// These properties return the live lists, not copies, so callers that edit them change the
    /// manager's state.
    /// </summary>
    public int nInvitedCount{ get { return mInvitedDataList.Count; } }
    public List<FriendRankData> FriendRankDataList { get { return mFriendRankDataList; } }
    public List<FriendData> FriendDataList { get { return mFriendDataList; }}
    public List<FriendData> StrangerDataList { get { return mStrangerDataList; }}
    public List<FriendData> InvitedDataList { get { return mInvitedDataList;} }

    /// <summary>
    /// 好友的数量
    /// </summary>
    public int nFriendCount { get { return mFriendDataList.Count; } }

    /// <summary>
    /// 更新排行榜
    /// </summary>
    public void UpdateFriendRankData ( ArrayList arr )
    {
        // Clearing first means an empty array leaves an empty ranking, not the old one.
        mFriendRankDataList.Clear ();
        ApplyListArrayUtils.ApplyAllItem<FriendRankData> ( arr , delegate ( FriendRankData friendRankData ) 
        { 
            mFriendRankDataList.Add ( friendRankData );
        });
    }

    /// <summary>
    /// 更新好友的信息
    /// </summary>
    public void UpdateFriendList( ArrayList arr , FriendType friendType)
    {
        // dataList stays null for an unknown type, which logs an error and returns without
        // touching any list.
        List<FriendData> dataList = null;
        switch (friendType)
        {
            case FriendType.eFriend:
                dataList = mFriendDataList;
                break;
            case FriendType.eStranger:
                dataList = mStrangerDataList;
                break;
            case FriendType.eInvited:
                dataList = mInvitedDataList;
                break;
            default:
                GlobalConfig.MyDebugLog("Update Friend data ERROR !", Log_Type.Error);
                break;
        }

        if (dataList == null)
        {
            GlobalConfig.MyDebugLog("UpdateFriendList ERROR !", Log_Type.Error);
            return;
        }

        // The chosen list is refilled in place, so references already handed out see the new
        // contents.
        dataList.Clear();
        ApplyListArrayUtils.ApplyAllItem<FriendData>(arr, delegate(FriendData friendData)
        {
            dataList.Add(friendData);
        });

        if (friendType == FriendType.eFriend)
        {
            // Only the friend list is persisted: the same list object goes to GDM.LocalFriendData,
            // which is then saved and reported.
            GDM.LocalFriendData.LocalFriendDataList = mFriendDataList;
            GDM.LocalFriendData.Save();
            GDM.LocalFriendData.ReportFriendData();
        }
    }


    /// <summary>
    /// Guards the one-time build of mRewardDataList.
    /// </summary>
    bool bInitRewardData = false;
    /// <summary>
    /// 任务链中的任务列表
    /// </summary>
    List<ConfigTask> mRewardDataList = new List<ConfigTask>();
    /// <summary>
    /// 任务数据
    /// </summary>
    public List<ConfigTask> RewardDataList
    {
        get
        {
            // Built once from the ConfigTask rows with TaskType 4, in table order, and cached;
            // later calls return the same list.
            if (!bInitRewardData)
            {
                bInitRewardData = true;
                mRewardDataList.Clear();
                for (int i = 0; i < ConfigTask.datas.Length; ++i)
                {
                    ConfigTask cfg = ConfigTask.datas[i];
                    if (cfg.TaskType == 4)
                    {
                        mRewardDataList.Add(cfg);
                    }
                }
            }
            
            return mRewardDataList;
        }
    }
    /// <summary>
    /// 最大的奖励
    /// </summary>
    public int MaxRewardCount
    {
        get
        {
            return this.RewardDataList.Count;
        }
    }

    public int CurrentRewardIndex 
    {
        get 
        {
            // Clamps the stored index to the last task: with three tasks a stored 5 gives 2; with
            // no tasks it gives -1.
            if (GDM.GameData.CurrentFriendRewardIndex >= MaxRewardCount)
            {
                return MaxRewardCount - 1;
            }
            else 
            {
                return GDM.GameData.CurrentFriendRewardIndex;
            }
        } 
    }


    public bool isAllowGetReward
    {
        get
        {
            // Checking IsRewardFinish first keeps the index below MaxRewardCount before it is used
            // on FriendUI.RewardData.
            if(this.IsRewardFinish)
            {
                return false;
            }
            // Column 0 of the current row is the friend count needed: if it is 5, six friends
            // allow the claim and four do not.
            return nFriendCount >= FriendUI.RewardData[GDM.GameData.CurrentFriendRewardIndex, 0];
        }
    }

    public bool IsRewardFinish
    {
        get
        {
            // True once the stored index reaches the number of tasks, which holds at once when
            // there are no tasks and the index is not negative.
            return GDM.GameData.CurrentFriendRewardIndex >= this.MaxRewardCount;
        }
    }

    /// <summary>
    /// Plain stored value with no validation.
    /// </summary>
    public string CurrentChooseFriendId{ get; set; }

}
