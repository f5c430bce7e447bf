/*
 * The friends tab of the rank window: the best scores of the player's friends, asked from the
 * server each time the tab opens, and the player's own place among them.
 */
using System.Collections.Generic;
using UnityEngine;

public class FriendRankUI : RankBaseUI
{
    [SerializeField]
    List<RankItem> mRankItems = new List<RankItem>();
    [SerializeField]
    UILabel mMyRankLabel;
    [SerializeField]
    UILabel mMyScoreLabel;
    [SerializeField]
    UIScrollView mScrollView;

    public override void OpenUI()
    {
        UpdateUI(FriendDataManager.Instance.FriendRankDataList);
        FriendSysNetwork.Instance.RequestFriendRank(() =>
        {
            if (gameObject.activeInHierarchy)
            {
                UpdateUI(FriendDataManager.Instance.FriendRankDataList);
            }
        });
        if (mScrollView != null)
        {
            mScrollView.ResetPosition();
        }
    }

    public override void UpdateUI<T>(List<T> dataList)
    {
        UIUpdateItemUtility.UpdateItem(dataList, mRankItems, mSourceItemGo, mGrid.transform, mGrid);
        for (int i = 0; i < mRankItems.Count; i++)
        {
            mRankItems[i].SetIndex(i);
        }

        FriendRankData myRank = FriendDataManager.Instance.MyRankData;
        if (mMyRankLabel != null)
        {
            mMyRankLabel.text = "我的排名：" + (myRank != null && myRank.rank != 0 ? myRank.rank.ToString() : "未上榜");
        }
        if (mMyScoreLabel != null)
        {
            mMyScoreLabel.text = myRank != null ? myRank.topScore.ToString() : "0";
        }
    }
}
