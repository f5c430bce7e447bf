/*
 * Singleton cache for ranking data. Each Update method replaces one in-memory list or value and
 * writes it into GDM's local rank data or game data, then saves. The getters return the cached
 * list. When that list is empty or null, they reload LocalRankData and take the saved list
 * instead, so data from an earlier session is used until the network fills it.
 */
using System.Collections;
using System.Collections.Generic;

public class RankDataMgr
{
	private List<RankData> mNormalRankDataList = new List<RankData>();

	private List<RankData> mResultRankDataList = new List<RankData>();

	private List<RankData> mLastReasonRankDataList = new List<RankData>();

	private List<RankData> m_nearestRankList = new List<RankData>();

	private List<EndlessRankConfig> m_endlessRankConfigList = new List<EndlessRankConfig>();

	private RankData mMyRankData;

	private RankData m_myLastRankData;

	private uint m_uiSeasonEndTime;

	public static readonly RankDataMgr s_Instance = new RankDataMgr();

	/// <summary>
	/// Clears the cached list and refills it from the network array with one add per item. It then
	/// hands the list to local rank data and saves. The same pattern is used by the next four
	/// methods.
	/// </summary>
	public void UpdateNarmalRankData(ArrayList list)
	{
		mNormalRankDataList.Clear();
		ApplyListArrayUtils.ApplyAllItem<RankData>(list, delegate(RankData item)
		{
			mNormalRankDataList.Add(item);
		});
		GDM.LoacalRankData.LocalRankList = mNormalRankDataList;
		GDM.LoacalRankData.Save();
	}

	public void UpdateLastReasonRankData(ArrayList list)
	{
		mLastReasonRankDataList.Clear();
		ApplyListArrayUtils.ApplyAllItem<RankData>(list, delegate(RankData item)
		{
			mLastReasonRankDataList.Add(item);
		});
		GDM.LoacalRankData.LocalLastSeasonRankList = mLastReasonRankDataList;
		GDM.LoacalRankData.Save();
	}

	public void UpdateResultRankData(ArrayList list, int startIndex)
	{
		mResultRankDataList.Clear();
		ApplyListArrayUtils.ApplyAllItem<RankData>(list, delegate(RankData item)
		{
			mResultRankDataList.Add(item);
		});
		GDM.LoacalRankData.ResultRankList = mResultRankDataList;
		GDM.LoacalRankData.Save();
	}

	public void UpdateNearestRankData(ArrayList list)
	{
		m_nearestRankList.Clear();
		ApplyListArrayUtils.ApplyAllItem<RankData>(list, delegate(RankData item)
		{
			m_nearestRankList.Add(item);
		});
		GDM.LoacalRankData.NearestRankList = m_nearestRankList;
		GDM.LoacalRankData.Save();
	}

	public void UpdateEndlessRankConfig(ArrayList list)
	{
		m_endlessRankConfigList.Clear();
		ApplyListArrayUtils.ApplyAllItem<EndlessRankConfig>(list, delegate(EndlessRankConfig item)
		{
			m_endlessRankConfigList.Add(item);
		});
		GDM.LoacalRankData.EndlessRankConfigList = m_endlessRankConfigList;
		GDM.LoacalRankData.Save();
	}

	/// <summary>
	/// The stored previous rank is read before it is overwritten. The flag is set only when both
	/// ranks are positive and the new one is smaller. For example, 12 then 7 gives true, and 0 then
	/// 7 gives false.
	/// </summary>
	public void UpdateMyRankData(RankData data)
	{
		if (GDM.GameData.MyLocalRankData.rank > 0 && data.rank > 0 && data.rank < GDM.GameData.MyLocalRankData.rank)
		{
			data.bIsRankUP = true;
		}
		else
		{
			data.bIsRankUP = false;
		}
		GDM.GameData.MyLocalRankData = data;
		mMyRankData = data;
		GDM.GameData.Save();
	}

	public void UpdateMyLastRankData(RankData data)
	{
		GDM.GameData.MyLastLocalRankData = data;
		m_myLastRankData = data;
		GDM.GameData.Save();
	}

	public void UpdateSeasonEndTime(uint uiEndTime)
	{
		m_uiSeasonEndTime = uiEndTime;
		GDM.LoacalRankData.m_uiSeasonEndTime = uiEndTime;
		GDM.LoacalRankData.Save();
	}

	/// <summary>
	/// An empty list triggers a reload from storage on every access until the list has entries.
	/// </summary>
	public List<RankData> NormalRankDataList
	{
		get
		{
			if (mNormalRankDataList == null || mNormalRankDataList.Count == 0)
			{
				SaveAble.Load(typeof(LocalRankData));
				mNormalRankDataList = GDM.LoacalRankData.LocalRankList;
			}
			return mNormalRankDataList;
		}
	}

	public List<RankData> LastSeasonDataList
	{
		get
		{
			if (mLastReasonRankDataList == null || mLastReasonRankDataList.Count == 0)
			{
				SaveAble.Load(typeof(LocalRankData));
				mLastReasonRankDataList = GDM.LoacalRankData.LocalLastSeasonRankList;
			}
			return mLastReasonRankDataList;
		}
	}

	public List<RankData> ResultRankDataList
	{
		get
		{
			if (mResultRankDataList == null || mResultRankDataList.Count == 0)
			{
				SaveAble.Load(typeof(LocalRankData));
				mResultRankDataList = GDM.LoacalRankData.ResultRankList;
			}
			return mResultRankDataList;
		}
	}

	public List<RankData> NearestRankList
	{
		get
		{
			if (m_nearestRankList == null || m_nearestRankList.Count == 0)
			{
				SaveAble.Load(typeof(LocalRankData));
				m_nearestRankList = GDM.LoacalRankData.NearestRankList;
			}
			return m_nearestRankList;
		}
	}

	public List<EndlessRankConfig> EndlessRankConfigList
	{
		get
		{
			if (m_endlessRankConfigList == null || m_endlessRankConfigList.Count == 0)
			{
				SaveAble.Load(typeof(LocalRankData));
				m_endlessRankConfigList = GDM.LoacalRankData.EndlessRankConfigList;
			}
			return m_endlessRankConfigList;
		}
	}

	public RankData MyRankData
	{
		get
		{
			if (mMyRankData == null)
			{
				mMyRankData = GDM.GameData.MyLocalRankData;
			}
			return mMyRankData;
		}
	}

	public RankData MyLastRankData
	{
		get
		{
			if (m_myLastRankData == null)
			{
				m_myLastRankData = GDM.GameData.MyLastLocalRankData;
			}
			return m_myLastRankData;
		}
	}

	/// <summary>
	/// 0 counts as "not loaded", so a stored end time of 0 causes a reload on each access.
	/// </summary>
	public uint SeasonEndTime
	{
		get
		{
			if (m_uiSeasonEndTime == 0)
			{
				SaveAble.Load(typeof(LocalRankData));
				m_uiSeasonEndTime = GDM.LoacalRankData.m_uiSeasonEndTime;
			}
			return m_uiSeasonEndTime;
		}
	}

	/// <summary>
	/// Finds the tier whose score range contains the player's score. The start is inclusive and the
	/// end exclusive. An end of 0 means there is no upper bound. The first match in list order
	/// wins. The score is this season's unless another rank row (last season's) is given.
	/// </summary>
	public EndlessRankConfig GetMyRankConfig(RankData data = null)
	{
		// Example: with tiers {0, 100} and {100, 0}, a score of 250 fails the first tier (250 ≥
		// 100) and matches the second. A score of 99 matches the first.
		RankData MyRankData = data ?? this.MyRankData;
		for (int i = 0; i < EndlessRankConfigList.Count; i++)
		{
			if (EndlessRankConfigList[i].RewardEndNum == 0)
			{
				if (MyRankData.score >= EndlessRankConfigList[i].RewardStartNum)
				{
					return EndlessRankConfigList[i];
				}
			}
			else if (MyRankData.score >= EndlessRankConfigList[i].RewardStartNum && MyRankData.score < EndlessRankConfigList[i].RewardEndNum)
			{
				return EndlessRankConfigList[i];
			}
		}
		return null;
	}
}
