/*
 * Window listing last season's leaderboard from RankDataMgr, with the player's own last rank and
 * section shown below it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScoreRankLastSeasonUI : BaseUI
{
    [SerializeField]
    GameObject m_item;
    [SerializeField]
    UIGrid m_itemGrid;
    [SerializeField]
    UILabel m_myRankLabel;
    [SerializeField]
    UILabel m_mySectionLabel;
    [SerializeField]
    UILabel m_noRankLabel;
    [SerializeField]
    GameObject m_closeBtn;

    public List<string> test = new List<string>();

    List<RankItem> m_itemList = new List<RankItem>();

    void Awake()
    {
        UIEventListener.Get(m_closeBtn).onClick = CloseHandler;
    }

    public override void Open()
    {
        base.Open();
        // Rows are built only on the first Open, while m_itemList is empty. Later opens keep those
        // rows, and only the no-rank label and the player's own lines are refreshed.
        if(m_itemList.Count == 0)
        {
            UIUpdateItemUtility.UpdateItem<RankData, RankItem>(RankDataMgr.s_Instance.LastSeasonDataList, 
                m_itemList, 
                m_item, 
                m_itemGrid.transform, 
                m_itemGrid);

            for (int i = 0; i < m_itemList.Count; i++)
            {
                m_itemList[i].SetIndex(i);
            }
        }
        m_noRankLabel.gameObject.SetActive(RankDataMgr.s_Instance.LastSeasonDataList.Count == 0);

        RankData myLastRankData = RankDataMgr.s_Instance.MyLastRankData;
        // A rank of 0 means not ranked and shows the not-ranked text instead of a number.
        m_myRankLabel.text = "我的名次：" + (myLastRankData.rank == 0 ? "未上榜" : myLastRankData.rank.ToString());
        EndlessRankConfig config = RankDataMgr.s_Instance.GetMyRankConfig(myLastRankData);
        // The section name is shown only when GetMyRankConfig finds a config and the rank is
        // nonzero.
        if (config != null && myLastRankData.rank != 0)
        {
            m_mySectionLabel.gameObject.SetActive(true);
            m_mySectionLabel.text = config.ListName;
        }
        else
        {
            m_mySectionLabel.gameObject.SetActive(false);
        }
    }

    public override void UpdateUI()
    {
    }

    void CloseHandler(GameObject go)
    {
        CloseAndNoOpenPreWind();
    }
}
