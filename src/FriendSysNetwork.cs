/*
 * Wraps the friend-system server calls. Each public method builds a Hashtable with the current
 * user's uid plus request fields, posts it to one of four endpoints through DatacontrollerMgr, and
 * passes the reply to a private handler. Handlers parse error_code, turn the JSON data into
 * FriendData or FriendRankData with JSONReader, store the result in FriendDataManager, and then
 * run the caller's callback kept in a field. Each operation has only one callback field, so a
 * second request of the same kind sent before the first reply replaces the first caller's
 * callback.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 好友系统网络请求接口
/// </summary>
public class FriendSysNetwork
{
    /// <summary>
    /// Single shared instance. The callback fields below live on it, so every screen that uses the
    /// friend system shares them.
    /// </summary>
    public static readonly FriendSysNetwork Instance = new FriendSysNetwork();

    //请求好友页面数据 (出来init好友页面时使用)
    private const string GET_FREINDS = "friend/getFriends";
    //好友操作(邀请好友，删除好友，接受好友，无视好友，搜索好友)
    private const string FRIEND_OPERATION = "friend/makeFriends";
    //请求排行榜页面数据
    private const string FREIDN_RANK = "friend/getFriendsRank";
    // 上传宝箱领取状态
    private const string UPLOAD_FRIEND_REWARD = "friend/setFriendsAward";

    private Action mOnFriendDataBack;
    private Action mInvitedCallBakck;
    private Action mDeleteCallBack;
    private Action mIgnoreCallBack;
    private Action mAcceptCallBack;
    private Action mFriendRankBack;
    private Action mGetGoldBack;
    private Action<FriendData, int> mSearchCallBack;

    /// <summary>
    /// Reward info from the last successful friend-list reply. It becomes 0 when the field is not
    /// an integer, because TryParse writes 0 when it fails.
    /// </summary>
    public int _rewardInfo;

    private FriendDataManager mDataManager { get => FriendDataManager.Instance; }


    /// <summary>
    /// 上传好友奖励记录(跑图结束时候调用)
    /// </summary>
    public void UploadFriendReward(int runMeters) {
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ConfigTask task = null;
        // Uses the first task config whose TaskType is 5. If there is none, rewardNum stays 0 and
        // no request is sent.
        for (int k = 0; k < ConfigTask.datas.Length; k++) {
            ConfigTask bean = ConfigTask.datas[k];
            if (bean.TaskType == 5) {
                task = bean;
                break;
            }
        }
        int rewardNum = 0;
        int rewardId = 0;
        if (task!=null){
            rewardId = task.TaskRewardId;
            // Integer division counts only whole multiples of the condition distance. For example,
            // TaskRewardNum 10, ConditionValue "100" and runMeters 350 give 10 * (350 / 100) = 10
            // * 3 = 30.
            rewardNum = task.TaskRewardNum * (runMeters / int.Parse(task.ConditionValue));
        }
        // A run shorter than the condition distance earns 0 and skips the request entirely.
        if(rewardNum > 0){
            ht.Add("uid", uid);
            ht.Add("awardCount", rewardNum);
            ht.Add("awardId", rewardId);
            // The empty delegate discards the server reply.
            DatacontrollerMgr.shareInstance().PostMessage(UPLOAD_FRIEND_REWARD, delegate { }, ht, false, 12f, false);
        }
    }

    /// <summary>
    /// 请求好友页面数据
    /// </summary>
    /// <param name="callBack"></param>
    public void RequestFriendList(Action callBack) {
        // Stored for FriendListBack; it replaces any callback from an earlier request that has not
        // been answered yet.
        mOnFriendDataBack = callBack;
        Hashtable ht = new Hashtable();
        ht.Add("uid", UserInfoManager.s_Instance.UserUID);
        ht.Add("plat_id", GlobalConfig.GetPlatformId);//平台ID：(1,2,3)=(iso,安卓,H5),
        ht.Add("channel_id", GlobalConfig.ChannelId);//渠道ID：客户端版本渠道
        DatacontrollerMgr.shareInstance().PostMessage(GET_FREINDS, FriendListBack, ht, false, 12f, false);
    }

    private void FriendListBack(Hashtable ht) {
        if (ht != null) {
            int errorCode = int.Parse(ht["error_code"].ToString());
            if (errorCode == 0) {
                JSONReader jr = new JSONReader();
                Hashtable data = (Hashtable)ht["data"];
                // myself becomes MyInfo, and the friends and stranger arrays become the eFriend
                // and eStranger lists.
                FriendData myFriend = jr.GetObjectFromHashtableWithType((Hashtable)data["myself"], typeof(FriendData)) as FriendData;
                int.TryParse(data["rewardInfo"].ToString(), out _rewardInfo);
                ArrayList friendList = jr.GetArrayFromRawArrayWithType((ArrayList)data["friends"], typeof(FriendData));
                ArrayList strangerList = jr.GetArrayFromRawArrayWithType((ArrayList)data["stranger"], typeof(FriendData));
                FriendDataManager.Instance.MyInfo = myFriend;
                FriendDataManager.Instance.UpdateFriendList(friendList, FriendType.eFriend);
                FriendDataManager.Instance.UpdateFriendList(strangerList, FriendType.eStranger);
                // byFriends is optional. When it is absent, UpdateFriendList is not called for
                // eInvited at all.
                var invitedList = data["byFriends"];
                if (invitedList != null) {
                    ArrayList invited = jr.GetArrayFromRawArrayWithType((ArrayList)invitedList, typeof(FriendData));
                    FriendDataManager.Instance.UpdateFriendList(invited, FriendType.eInvited);
                }
            }
        }
        // Runs after null replies and non-zero error codes too, so the caller refreshes from
        // whatever FriendDataManager already holds.
        if (mOnFriendDataBack != null) {
            mOnFriendDataBack();
        }
    }

    public void Invite(string strangerId, Action callBack) {
        mInvitedCallBakck = callBack;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("friendId", strangerId);
        ht.Add("type", 1);
        //开始请求网络
        DatacontrollerMgr.shareInstance().PostMessage(FRIEND_OPERATION, InviteBack, ht, false, 12f, false);
    }

    private void InviteBack(Hashtable ht) {
        if (ht != null) {
            int errorCode = int.Parse(ht["error_code"].ToString());
            ErrorCodeTip(errorCode);
        }
        // The callback runs whatever the outcome, so SearchFriendDialog.OnClickAdd refreshes the
        // friend UI and closes even after an error code.
        if (mInvitedCallBakck != null) {
            mInvitedCallBakck();
        }
    }

    public void DeleteFriend(string friendId, Action callBack) {
        mDeleteCallBack = callBack;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("friendId", friendId);
        ht.Add("type", 2);
        DatacontrollerMgr.shareInstance().PostMessage(FRIEND_OPERATION, DeleteBack, ht, false, 12f, false);
    }

    private void DeleteBack(Hashtable ht) {
        if (ht != null) {
        }
        // Runs regardless of the reply's contents.
        if (mDeleteCallBack != null) {
            mDeleteCallBack();
        }
    }

    public void AcceptInvited(string friendId, Action callBack) {
        mAcceptCallBack = callBack;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("friendId", friendId);
        ht.Add("type", 3);
        DatacontrollerMgr.shareInstance().PostMessage(FRIEND_OPERATION, AcceptInviteBack, ht, false, 12f, false);
    }

    private void AcceptInviteBack(Hashtable ht) {
        if (ht != null) {
            int errorCode = int.Parse(ht["error_code"].ToString());
            // Only code 0 runs the callback. Other codes go to ErrorCodeTip instead, while a null
            // reply, handled below, still runs the callback.
            if (errorCode == 0) {
                if (mAcceptCallBack != null) {
                    mAcceptCallBack();
                }
            }
            else
                ErrorCodeTip(errorCode);
        }
        else {
            if (mAcceptCallBack != null) {
                mAcceptCallBack();
            }
        }

    }

    public void IgnoreInvite(string strangerId, Action callBack) {
        mIgnoreCallBack = callBack;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("friendId", strangerId);
        ht.Add("type", 4);
        DatacontrollerMgr.shareInstance().PostMessage(FRIEND_OPERATION, IgnoreInviteBack, ht, false, 12f, false);
    }

    private void IgnoreInviteBack(Hashtable ht) {
        if (ht != null) {
            int errorCode = int.Parse(ht["error_code"].ToString());
        }
        // The callback runs for every reply, null or not, whatever the error code.
        if (mIgnoreCallBack != null) {
            mIgnoreCallBack();
        }
    }

    public void Search(string friendId, Action<FriendData, int> callBack) {
        mSearchCallBack = callBack;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("friendId", friendId);
        ht.Add("type", 5);
        DatacontrollerMgr.shareInstance().PostMessage(FRIEND_OPERATION, SearchBack, ht, false, 12f, false);
    }

    private void SearchBack(Hashtable ht) {
        // The callback receives the parsed FriendData with 0 on success, null with the server's
        // code on failure, and null with 10000 when the reply is null. SearchFriendDialog shows
        // 10000 as a network-error tip.
        if (ht != null) {
            int errorCode = int.Parse(ht["error_code"].ToString());
            JSONReader jr = new JSONReader();
            if (errorCode == 0) {
                FriendData result = jr.GetObjectFromHashtableWithType((Hashtable)ht["data"], typeof(FriendData)) as FriendData;
                if (mSearchCallBack != null) {
                    mSearchCallBack(result, errorCode);
                }
            }
            else {
                mSearchCallBack(null, errorCode);
            }
        }
        else {
            if (mSearchCallBack != null) {
                mSearchCallBack(null, 10000);
            }
        }
    }

    public void RequestFriendRank(Action callBack) {
        mFriendRankBack = callBack;
        string uid = UserInfoManager.s_Instance.UserUID;
        Hashtable ht = new Hashtable();
        ht.Add("uid", uid);
        DatacontrollerMgr.shareInstance().PostMessage(FREIDN_RANK, RankDataBack, ht, false, 12f, false);
    }

    private void RankDataBack(Hashtable ht) {
        if (ht != null) {
            int errorCode = int.Parse(ht["error_code"].ToString());
            if (errorCode == 0) {
                JSONReader jr = new JSONReader();
                Hashtable data = (Hashtable)ht["data"];

                // MyRankData is replaced only when myRank is a Hashtable; otherwise the previous
                // value is kept.
                if (data["myRank"] != null && data["myRank"] is Hashtable) {
                    FriendRankData myRand = jr.GetObjectFromHashtableWithType((Hashtable)data["myRank"], typeof(FriendRankData)) as FriendRankData;
                    FriendDataManager.Instance.MyRankData = myRand;
                }


                // The rankInfo array is parsed as FriendRankData and handed to
                // UpdateFriendRankData on every successful reply.
                ArrayList rankList = jr.GetArrayFromRawArrayWithType((ArrayList)data["rankInfo"], typeof(FriendRankData));

                FriendDataManager.Instance.UpdateFriendRankData(rankList);
            }
        }
        if (mFriendRankBack != null) {
            mFriendRankBack();
        }
    }

    /// <summary>
    /// Posts to the same setFriendsAward endpoint that UploadFriendReward uses, but sends friendId
    /// and type 4 instead of award fields.
    /// </summary>
    public void GetGold(string friendId, Action callBack) {
        mGetGoldBack = callBack;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("friendId", friendId);
        ht.Add("type", 4);
        DatacontrollerMgr.shareInstance().PostMessage(UPLOAD_FRIEND_REWARD, GetGoldBack, ht, false, 12f, false);
    }

    private void GetGoldBack(Hashtable ht) {
        if (ht != null) {
            int errorCode = int.Parse(ht["error_code"].ToString());
            if (errorCode == 0) {
                JSONReader jr = new JSONReader();
                Hashtable data = (Hashtable)ht["data"];

                string gold = data["gold"].ToString();
                int intGold = int.Parse(gold);
                // Adds the server's gold straight to the local bean count; for example, a gold
                // value of "50" raises BeanNum by 50.
                GDM.GameData.BeanNum += intGold;
                if (mGetGoldBack != null) {
                    mGetGoldBack();
                }
            }
            else {
                // A non-zero code is only logged and the callback does not run. A null reply
                // likewise skips the callback.
                Debug.LogError("error_code : " + errorCode);
                return;
            }
        }
    }

    private void ErrorCodeTip(int errorCode) {
    }
}
