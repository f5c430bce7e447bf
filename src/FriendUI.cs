/*
 * The friend page: the friend list, the friend count and the friend-count reward, plus the search
 * panel (with the suggested strangers) and the received-invitations panel. It asks the server for
 * the lists each time it opens and redraws when they arrive.
 * RewardData holds, per friend reward in order, the number of friends needed (column 0); the
 * reward itself is the matching TaskType 4 row of ConfigTask (FriendDataManager.RewardDataList).
 */
using System.Collections.Generic;
using UnityEngine;

public class FriendUI : BaseUI
{
    /// <summary>
    /// Friends needed for the 1st, 2nd and 3rd friend reward (three rewards, as FriendRewardSaveData
    /// keeps three claim flags).
    /// </summary>
    public static int[,] RewardData = new int[,]
    {
        { 1 },
        { 3 },
        { 5 },
    };

    [SerializeField]
    GameObject mFriendItemGo;
    [SerializeField]
    UIGrid mFriendGrid;
    [SerializeField]
    UILabel mFriendCountLabel;
    [SerializeField]
    UILabel mRewardTipLabel;
    [SerializeField]
    GameObject mGetRewardBtn;
    [SerializeField]
    GameObject mInvitedTipGo;
    [SerializeField]
    SearchFriendDialog mSearchDialog;
    [SerializeField]
    InvitedDialog mInvitedDialog;

    List<FriendItem> mFriendItems = new List<FriendItem>();

    public override void Open()
    {
        base.Open();
        FriendSysNetwork.Instance.RequestFriendList(UpdateUI);
    }

    public override void UpdateUI()
    {
        FriendDataManager dataMgr = FriendDataManager.Instance;
        UIUpdateItemUtility.UpdateItem(dataMgr.FriendDataList, mFriendItems, mFriendItemGo, mFriendGrid.transform, mFriendGrid);
        for (int i = 0; i < mFriendItems.Count; i++)
        {
            mFriendItems[i].setBgIsDouble(i % 2 == 0);
        }

        mFriendCountLabel.text = dataMgr.nFriendCount.ToString();
        mGetRewardBtn.SetActive(dataMgr.isAllowGetReward);
        if (mRewardTipLabel != null)
        {
            mRewardTipLabel.text = dataMgr.IsRewardFinish
                ? string.Empty
                : dataMgr.nFriendCount + "/" + RewardData[RewardRow(dataMgr.CurrentRewardIndex), 0];
        }
        if (mInvitedTipGo != null)
        {
            mInvitedTipGo.SetActive(dataMgr.nInvitedCount > 0);
        }

        if (mSearchDialog.gameObject.activeSelf)
        {
            mSearchDialog.setStrangerData(dataMgr.StrangerDataList);
        }
        if (mInvitedDialog.gameObject.activeSelf)
        {
            mInvitedDialog.UpdateThisPanel();
        }
    }

    public void OnClickSearch()
    {
        mSearchDialog.Open();
        mSearchDialog.setStrangerData(FriendDataManager.Instance.StrangerDataList);
    }

    public void OnClickInvited()
    {
        mInvitedDialog.Open();
    }

    /// <summary>
    /// Gives the current reward (its ConfigTask row) once enough friends are reached, and moves on
    /// to the next one.
    /// </summary>
    public void OnClickGetReward()
    {
        FriendDataManager dataMgr = FriendDataManager.Instance;
        if (!dataMgr.isAllowGetReward)
        {
            return;
        }
        ConfigTask task = dataMgr.RewardDataList[dataMgr.CurrentRewardIndex];
        GDM.GameData.CurrentFriendRewardIndex++;
        GDM.SaveGameData();
        UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(task.TaskRewardId, task.TaskRewardNum, FlowReason.FriendReward);
        UpdateUI();
    }

    public void OnClickCloseBtn()
    {
        Close();
    }

    public override void OnEscape()
    {
        if (mSearchDialog.gameObject.activeSelf)
        {
            mSearchDialog.Close();
        }
        else if (mInvitedDialog.gameObject.activeSelf)
        {
            mInvitedDialog.OnClickClose();
        }
        else
        {
            Close();
        }
    }

    static int RewardRow(int index)
    {
        return System.Math.Max(0, System.Math.Min(index, RewardData.GetLength(0) - 1));
    }
}
