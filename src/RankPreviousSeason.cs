/*
 * Previous-season leaderboard panel: OpenUI fills the RankItem rows from
 * RankDataMgr.LastSeasonDataList. Each UpdateUI call also reports a statistics event.
 */
using System.Collections.Generic;
using UnityEngine;

public class RankPreviousSeason : RankBaseUI
{
    [SerializeField]
    protected List<RankItem> mRankItems;

    public override void UpdateUI<T>(List<T> dataList)
    {
        DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.PlayerLeave,105); 
        UIUpdateItemUtility.UpdateItem<T, RankItem>(dataList, mRankItems, mSourceItemGo, mGrid.transform, mGrid);
        RankData rankData = RankDataMgr.s_Instance.MyRankData;
    }

    public override void OpenUI()
    {
        this.UpdateUI(RankDataMgr.s_Instance.LastSeasonDataList);
    }


}
