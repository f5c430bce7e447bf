/*
 * Drives the championship ranking panel from ChampionshipMgr's current state. OpenUI draws the
 * panel once, then asks the manager to reload rank or base data and passes UpdateRaceRankUI as the
 * callback; while the panel is enabled, OnChangeState also redraws it. The countdown labels
 * refresh every second through Invoke chains that reschedule themselves. A chain stops when the
 * state leaves its phase or when the panel is disabled. Rank rows and reward rows are synced
 * through UIUpdateItemUtility, either from the manager's lists or from an empty list.
 */
using System.Collections.Generic;
using UnityEngine;

public class RaceRankUI : RankBaseUI
{
	[SerializeField]
	private List<RankItem> mItems;

	[SerializeField]
	private UILabel mLeftTimeLabel;

	[SerializeField]
	private UILabel mMyRaceRankLabel;

	[SerializeField]
	private UILabel mMyRaceScoreLabel;

	[SerializeField]
	private UILabel mRewardLeftTimeLabel;

	[SerializeField]
	private UILabel mChampionShipTitle;

	[SerializeField]
	private UIScrollView mScrollView;

	[SerializeField]
	private GameObject m_awardItem;

	[SerializeField]
	private UIGrid m_awardGrid;

	[SerializeField]
	private List<RaceRankItem> m_awardItemList = new List<RaceRankItem>();

	[SerializeField]
	private UILabel m_noRaceLabel;

	[SerializeField]
	private GameObject m_ruleBtn;

	[SerializeField]
	private GameObject m_curSeasionRankBtn;

	[SerializeField]
	private UILabel _rankInfoLabel;

	private void Awake()
	{
		UIEventListener.Get(m_ruleBtn).onClick = ShowRuleHandler;
		UIEventListener.Get(m_curSeasionRankBtn).onClick = ShowCurSeasonRankHandler;
	}

	private void OnEnable()
	{
		// The subscription is removed again in OnDisable, so a hidden panel is not redrawn when
		// the state changes.
		ChampionshipMgr.Instance.OnChangeState += UpdateRaceRankUI;
	}

	private void OnDisable()
	{
		ChampionshipMgr.Instance.OnChangeState -= UpdateRaceRankUI;
		// Invoke and CancelInvoke find methods by name, so these strings must match the timer
		// method names exactly or the chains keep running after disable.
		base.CancelInvoke("UpdateRewardLeftTimeLabel");
		base.CancelInvoke("UpdateLeftTimeLabel");
	}

	private void UpdateRaceRankUI()
	{
		LEAGUE_STATE currentActivityState = ChampionshipMgr.Instance.CurrentActivityState;
		// These are the defaults: the reward countdown is hidden and the season button is shown.
		// Each state branch below re-enables what it needs, and NONE turns the button off again.
		NGUITools.SetActive(mRewardLeftTimeLabel.gameObject, false);
		m_curSeasionRankBtn.SetActive(value: true);
		m_noRaceLabel.gameObject.SetActive(currentActivityState == LEAGUE_STATE.NONE);
		mChampionShipTitle.text = ((ChampionshipMgr.Instance.m_activityType != 2) ? "活动排行榜" : "活动排行榜");
		if (_rankInfoLabel != null)
		{
			_rankInfoLabel.gameObject.SetActive(value: true);
		}
		// A state not listed here keeps only the defaults set above.
		switch (currentActivityState)
		{
		case LEAGUE_STATE.NONE:
			mLeftTimeLabel.gameObject.SetActive(value: false);
			mLeftTimeLabel.text = "暂无活动";
			m_curSeasionRankBtn.SetActive(value: false);
			UpdateMyInfo(isShow: false);
			UpdateRankAndAwardList(isShowRank: false, isShowAward: false);
			break;
		case LEAGUE_STATE.ACTIVITI_ING:
			mLeftTimeLabel.gameObject.SetActive(value: false);
			UpdateRankAndAwardList(isShowRank: true, isShowAward: true);
			UpdateMyInfo(isShow: true);
			NGUITools.SetActive(mRewardLeftTimeLabel.gameObject, true);
			// The first text is written at once from the remaining time, truncated to whole
			// seconds. UpdateRewardLeftTimeLabel then refreshes it every second.
			mRewardLeftTimeLabel.text = "距离比赛结束还剩  " + Utils.SecondToDayTimeStr((int)ChampionshipMgr.Instance.CurrentStateRestTime);
			base.Invoke("UpdateRewardLeftTimeLabel", 1f);
			break;
		case LEAGUE_STATE.ACTIVITY_END:
			mLeftTimeLabel.gameObject.SetActive(value: true);
			mLeftTimeLabel.text = "比赛已经结束，敬请期待下次比赛";
			UpdateMyInfo(isShow: false);
			UpdateRankAndAwardList(isShowRank: false, isShowAward: false);
			break;
		case LEAGUE_STATE.PRE_ACTIVITY:
			mLeftTimeLabel.gameObject.SetActive(value: true);
			mLeftTimeLabel.text = "距离开赛还有  " + Utils.SecondToDayTimeStr((int)ChampionshipMgr.Instance.CurrentStateRestTime);
			base.Invoke("UpdateLeftTimeLabel", 1f);
			// Before the race starts, the reward list is shown but the rank rows are not.
			UpdateRankAndAwardList(isShowRank: false, isShowAward: true);
			UpdateMyInfo(isShow: false);
			break;
		case LEAGUE_STATE.PRIZE_ING:
			mLeftTimeLabel.gameObject.SetActive(value: false);
			UpdateRankAndAwardList(isShowRank: true, isShowAward: true);
			UpdateMyInfo(isShow: true);
			NGUITools.SetActive(mRewardLeftTimeLabel.gameObject, true);
			// The prize phase reuses the same label and timer chain as the running phase; only the
			// prefix text differs.
			mRewardLeftTimeLabel.text = "实物领取剩余时间  " + Utils.SecondToDayTimeStr((int)ChampionshipMgr.Instance.CurrentStateRestTime);
			base.Invoke("UpdateRewardLeftTimeLabel", 1f);
			break;
		}
	}

	/// <summary>
	/// Reschedules itself only while the state is PRIZE_ING or ACTIVITI_ING. Any other state ends
	/// the chain and leaves the last text in place.
	/// </summary>
	private void UpdateRewardLeftTimeLabel()
	{
		LEAGUE_STATE currentActivityState = ChampionshipMgr.Instance.CurrentActivityState;
		if (currentActivityState == LEAGUE_STATE.PRIZE_ING)
		{
			mRewardLeftTimeLabel.text = "实物领取剩余时间  " + Utils.SecondToDayTimeStr((int)ChampionshipMgr.Instance.CurrentStateRestTime);
			base.Invoke("UpdateRewardLeftTimeLabel", 1f);
		}
		else if (currentActivityState == LEAGUE_STATE.ACTIVITI_ING)
		{
			mRewardLeftTimeLabel.text = "距离比赛结束还剩  " + Utils.SecondToDayTimeStr((int)ChampionshipMgr.Instance.CurrentStateRestTime);
			base.Invoke("UpdateRewardLeftTimeLabel", 1f);
		}
	}

	private void UpdateLeftTimeLabel()
	{
		LEAGUE_STATE currentActivityState = ChampionshipMgr.Instance.CurrentActivityState;
		// The countdown continues only during PRE_ACTIVITY; after that the label keeps its last
		// value until the next redraw.
		if (currentActivityState == LEAGUE_STATE.PRE_ACTIVITY)
		{
			mLeftTimeLabel.text = "距离开赛还有  " + Utils.SecondToDayTimeStr((int)ChampionshipMgr.Instance.CurrentStateRestTime);
			base.Invoke("UpdateLeftTimeLabel", 1f);
		}
	}

	/// <summary>
	/// Each section is synced against either the manager's list or an empty list, so a hidden
	/// section receives zero rows. _rankInfoLabel is visible exactly when the rank rows are not.
	/// </summary>
	private void UpdateRankAndAwardList(bool isShowRank, bool isShowAward)
	{
		if (isShowRank)
		{
			List<LeagueRankDataStruct> nearestLeagueRankList = ChampionshipMgr.Instance.m_nearestLeagueRankList;
			UIUpdateItemUtility.UpdateItem(nearestLeagueRankList, mItems, mSourceItemGo, mGrid.transform, mGrid);
			// Indices are reassigned over every item in mItems after the sync, in list order
			// starting at 0.
			for (int i = 0; i < mItems.Count; i++)
			{
				mItems[i].SetIndex(i);
			}
			// _rankInfoLabel is optional in the scene, hence the null check.
			if (_rankInfoLabel != null)
			{
				_rankInfoLabel.gameObject.SetActive(value: false);
			}
		}
		else
		{
			List<int> dataList = new List<int>();
			dataList.Clear();
			UIUpdateItemUtility.UpdateItem(dataList, mItems, mSourceItemGo, mGrid.transform, mGrid);
			for (int j = 0; j < mItems.Count; j++)
			{
				mItems[j].SetIndex(j);
			}
			if (_rankInfoLabel != null)
			{
				_rankInfoLabel.gameObject.SetActive(value: true);
			}
		}
		if (isShowAward)
		{
			List<LeagueReward> arrLeagueRewardList = ChampionshipMgr.Instance.m_arrLeagueRewardList;
			UIUpdateItemUtility.UpdateItem(arrLeagueRewardList, m_awardItemList, m_awardItem, m_awardGrid.transform, m_awardGrid);
		}
		else
		{
			List<int> dataList2 = new List<int>();
			dataList2.Clear();
			UIUpdateItemUtility.UpdateItem(dataList2, m_awardItemList, m_awardItem, m_awardGrid.transform, m_awardGrid);
		}
	}

	private void UpdateMyInfo(bool isShow)
	{
		// The labels are disabled rather than cleared, so the old text comes back if they are
		// enabled before being rewritten.
		mMyRaceRankLabel.enabled = isShow;
		mMyRaceScoreLabel.enabled = isShow;
		if (isShow)
		{
			LeagueRankDataStruct kMySelfRankData = ChampionshipMgr.Instance.m_kMySelfRankData;
			// Without the player's own rank data, fixed placeholder texts are shown: score 0 and
			// no rank.
			if (kMySelfRankData == null)
			{
				mMyRaceScoreLabel.text = "分数：0";
				mMyRaceRankLabel.text = "我的排名：暂无";
				return;
			}
			// A rank of 0 becomes an empty string, and that empty string is later replaced by the
			// fixed unranked text. For example, rank 37 shows "37".
			string text = ((kMySelfRankData.rank != 0) ? (kMySelfRankData.rank + string.Empty) : string.Empty);
			int value = 0;
			// A score of 0 falls back to the stored best score for the current activity id. If
			// that id has no entry, TryGetValue leaves value at 0, so the label reads 0.
			if (kMySelfRankData.score == 0)
			{
				GDM.GameData.m_maxScoreInChampionShip.TryGetValue(ChampionshipMgr.Instance.m_dCurrentActivityId, out value);
			}
			else
			{
				value = (int)kMySelfRankData.score;
			}
			mMyRaceScoreLabel.text = "分数：" + value;
			text = ((!(text == string.Empty)) ? text : "未上榜");
			mMyRaceRankLabel.text = "我的排名：" + text;
		}
	}

	public override void OpenUI()
	{
		GarfieldDsTrack.CustomEventFlow("rank_func", "30002", string.Empty, string.Empty);
		UpdateRaceRankUI();
		// The scroll view is reset after the first draw, so it fits the rows that were just built.
		mScrollView.ResetPosition();
		LEAGUE_STATE currentActivityState = ChampionshipMgr.Instance.CurrentActivityState;
		// Only the running and prize phases reload ranking data, and only NONE reloads base data.
		// PRE_ACTIVITY and ACTIVITY_END keep whatever the first draw showed.
		if (currentActivityState == LEAGUE_STATE.ACTIVITI_ING || currentActivityState == LEAGUE_STATE.PRIZE_ING)
		{
			ChampionshipMgr.Instance.LoadRankData(UpdateRaceRankUI);
		}
		else if (currentActivityState == LEAGUE_STATE.NONE)
		{
			ChampionshipMgr.Instance.LoadData(UpdateRaceRankUI);
		}
	}

	public void OnClickHelpBtn()
	{
		// The panel is opened before its content is set.
		ActivityRuleInfoPanel activityRuleInfoPanel = UIMgr.Get<ActivityRuleInfoPanel>(UIPage.ActivityRuleInfo);
		activityRuleInfoPanel.Open();
		activityRuleInfoPanel.SetUpContent(ChampionshipMgr.Instance.m_strActivityHelp);
	}

	/// <summary>
	/// The prize's delivery form (name, phone, address).
	/// </summary>
	public void OnClickGetBtn()
	{
		UIMgr.Get(UIPage.UploadUserInfo).Open();
	}

	public void ShowRuleHandler(GameObject go)
	{
		GarfieldDsTrack.CustomEventFlow("rank_func", "30004", string.Empty, string.Empty);
		UIMgr.Get(UIPage.RaceRankRuleUI).Open();
	}

	public void ShowCurSeasonRankHandler(GameObject go)
	{
		GarfieldDsTrack.CustomEventFlow("rank_func", "30003", string.Empty, string.Empty);
		UIMgr.Get(UIPage.RaceRankCurSeasonUI).Open();
	}
}
