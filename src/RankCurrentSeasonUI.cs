/*
 * Shows the current-season score ranking. OpenUI requests the rank list and, on success, fills the
 * top list, the nearby-rank list, the player's own row and the top-three labels. It then requests
 * the tier config to name the player's section. The lists come from RankDataMgr. After data
 * arrives, Update shows a countdown to the season end every frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class RankCurrentSeasonUI : RankBaseUI
{
	[SerializeField]
	protected UILabel mMyRankLab;

	[SerializeField]
	protected UILabel mMyScoreLab;

	[SerializeField]
	protected List<RankItem> mRankItems;

	[SerializeField]
	private UILabel mRestTime;

	[SerializeField]
	private UIScrollView mScrollViewTop;

	[SerializeField]
	private UIScrollView mScrollViewNormal;

	[SerializeField]
	private UILabel[] mTop3UserName;

	[SerializeField]
	private UILabel[] mTop3Score;

	[SerializeField]
	private GameObject m_sectionPanel;

	[SerializeField]
	private UILabel m_mySectionName;

	[SerializeField]
	private UIPanel m_normalRankPanel;

	[SerializeField]
	private UIGrid m_topRankGrid;

	[SerializeField]
	private GameObject m_topRankItem;

	[SerializeField]
	private GameObject m_ruleBtn;

	[SerializeField]
	private GameObject m_lastSeasonBtn;

	private List<RankItem> m_topRankItems = new List<RankItem>();

	private uint m_uiSeasonEndTime;

    private void Awake()
    {
        UIEventListener.Get(m_ruleBtn).onClick = ShowRuleHandler;
        UIEventListener.Get(m_lastSeasonBtn).onClick = ShowLastSeasonHandler;
    }

    public override void UpdateUI<T>(List<T> dataList)
	{
		DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.PlayerLeave, 105);
		// The top list is built from the passed data, while the normal list always comes from
		// RankDataMgr's nearest list.
		UIUpdateItemUtility.UpdateItem(dataList, m_topRankItems, m_topRankItem, m_topRankGrid.transform, m_topRankGrid);
		List<RankData> nearestRankList = RankDataMgr.s_Instance.NearestRankList;
		UIUpdateItemUtility.UpdateItem(nearestRankList, mRankItems, mSourceItemGo, mGrid.transform, mGrid);
		RankData myRankData = RankDataMgr.s_Instance.MyRankData;
		for (int i = 0; i < mRankItems.Count; i++)
		{
			mRankItems[i].SetIndex(i);
			// Rank numbers are hidden on the normal rows.
			mRankItems[i].ShowRank(isShow: false);
		}
		for (int j = 0; j < m_topRankItems.Count; j++)
		{
			m_topRankItems[j].SetIndex(j);
		}
		if (myRankData != null)
		{
			int num = 0;
			// Finds the player's position in the nearest list by comparing rank values. If no row
			// matches, num stays 0 and no scroll happens.
			for (int k = 0; k < nearestRankList.Count; k++)
			{
				if (myRankData.rank == nearestRankList[k].rank)
				{
					num = k;
					break;
				}
			}
			// The scroll keeps one row above the player and stops once the last five rows are in
			// view, at 70 units per row. For example, with 20 rows and num 8: min(7, 15) = 7, so
			// the offset is -490 and the y position is 495. With 6 rows and num 4: min(3, 1) = 1,
			// so the offset is -70 and the y position is 75.
			if (num >= 2)
			{
				m_normalRankPanel.clipOffset = new Vector2(0f, Mathf.Min(num - 1, Mathf.Max(0, nearestRankList.Count - 5)) * -70);
				m_normalRankPanel.transform.localPosition = Vector3.up * (5f - m_normalRankPanel.clipOffset.y);
			}
		}
		if (myRankData != null)
		{
			UpdateMyRankUI(myRankData);
		}
		// The end time is stored last, so the countdown in Update starts only once data has been
		// shown.
		m_uiSeasonEndTime = RankDataMgr.s_Instance.SeasonEndTime;
	}

	private void UpdateTop3Score()
	{
		// mTop3Score must have at least as many labels as mTop3UserName. Ranks 1..n are looked up
		// in the last-season list, and a missing rank clears both labels.
		for (int i = 0; i < mTop3UserName.Length; i++)
		{
			RankData specialRankDataByRank = getSpecialRankDataByRank(i + 1);
			if (specialRankDataByRank != null)
			{
				mTop3UserName[i].text = i + 1 + "." + specialRankDataByRank.nickname;
				mTop3Score[i].text = specialRankDataByRank.score.ToString();
			}
			else
			{
				mTop3UserName[i].text = string.Empty;
				mTop3Score[i].text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Linear search that returns the first row whose rank equals rankId, or null if none does.
	/// </summary>
	private RankData getSpecialRankDataByRank(int rankId)
	{
		List<RankData> lastSeasonDataList = RankDataMgr.s_Instance.LastSeasonDataList;
		for (int i = 0; i < lastSeasonDataList.Count; i++)
		{
			if (lastSeasonDataList[i].rank == rankId)
			{
				return lastSeasonDataList[i];
			}
		}
		return null;
	}

	private void UpdateMyRankUI(RankData data)
	{
        mMyRankLab.text = "我的排名：" + (data.rank != 0 ? data.rank.ToString() : "未上榜");
        mMyScoreLab.text = data.score.ToString();
    }

	private void UpdateMyRankConfig()
	{
		EndlessRankConfig myRankConfig = RankDataMgr.s_Instance.GetMyRankConfig();
		if (myRankConfig != null)
		{
			m_mySectionName.text = myRankConfig.ListName;
		}
		else
		{
			m_mySectionName.text = "排名组";
		}
	}

	public override void OpenUI()
	{
		// The config request is made only after the rank request succeeds, and the section name is
		// updated only if the config request succeeds too. The scroll views are reset right after
		// the first request is issued.
		RankNetwork.s_Instance.ReqRankList(0, 50, 1, delegate(bool haveNet)
		{
			if (haveNet)
			{
				UpdateUI(RankDataMgr.s_Instance.NormalRankDataList);
				UpdateTop3Score();
				RankNetwork.s_Instance.ReqEndlessRankConfig(delegate(bool configHaveNet)
				{
					if (configHaveNet)
					{
						UpdateMyRankConfig();
					}
				}, needShowWaitIcon: false);
			}
		}, true, true);
		mScrollViewTop.ResetPosition();
		mScrollViewNormal.ResetPosition();
	}

	private void Update()
	{
		// An end time of 0 means no season data yet, so the label is left as it is. Remaining time
		// of 0 or less shows an empty string.
		if (m_uiSeasonEndTime != 0)
		{
			int num = (int)(m_uiSeasonEndTime - ServerTime.Instance.CurrentTimeStamp);
			mRestTime.text = ((num <= 0) ? string.Empty : Utils.SecondToDayTimeStr(num));
		}
	}

	private void ShowRuleHandler(GameObject go)
	{
		GarfieldDsTrack.CustomEventFlow("rank_func", "30007", string.Empty, string.Empty);
		UIMgr.Get(UIPage.ScoreRankRuleUI).Open();
	}

	private void ShowLastSeasonHandler(GameObject go)
	{
		GarfieldDsTrack.CustomEventFlow("rank_func", "30006", string.Empty, string.Empty);
		UIMgr.Get(UIPage.ScoreRankLastSeasonUI).Open();
	}
}
