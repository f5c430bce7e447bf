/*
 * Serializable row types for score ranking. RankData is one player's rank entry; EndlessRankConfig
 * is one score tier with its reward, which RankDataMgr.GetMyRankConfig matches by score.
 */
using System;

[Serializable]
public class RankData : IBaseDataObject
{
	public string userId
	{
		get;
		set;
	}

	public int role_id
	{
		get;
		set;
	}

	public int role_level
	{
		get;
		set;
	}

	public string nickname
	{
		get;
		set;
	}

	public int score
	{
		get;
		set;
	}

	public int rank
	{
		get;
		set;
	}

	public string head
	{
		get;
		set;
	}

	/// <summary>
	/// Set by RankDataMgr.UpdateMyRankData when the rank number decreased.
	/// </summary>
	public bool bIsRankUP
	{
		get;
		set;
	}

	public int level
	{
		get;
		set;
	}
}
[Serializable]
public class EndlessRankConfig : IBaseDataObject
{
	public string ListName
	{
		get;
		set;
	}

	public int RewardStartNum
	{
		get;
		set;
	}

	/// <summary>
	/// 0 makes the tier open-ended in GetMyRankConfig.
	/// </summary>
	public int RewardEndNum
	{
		get;
		set;
	}

	public int Entity
	{
		get;
		set;
	}

	public int RewardId
	{
		get;
		set;
	}

	public int RewardNum
	{
		get;
		set;
	}

	public string RewardDesc
	{
		get;
		set;
	}
}
