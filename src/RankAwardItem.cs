/*
 * One reward row in the championship reward list, filled from a LeagueReward by the item utility.
 * It shows the rank range and the prize text, and it highlights its background when the player's
 * own rank falls inside that range.
 */
using System.Collections.Generic;
using UnityEngine;

public class RankAwardItem : MonoBehaviour, IUtilityItem
{
	[SerializeField]
	private List<RankEntityItem> Items;

	[SerializeField]
	private UILabel mRankLabel;

	[SerializeField]
	private UISprite mBG;

	[SerializeField]
	private UILabel mPrizeContentTips;

	public void Setup<D>(D data)
	{
		base.gameObject.SetActive(value: true);
		LeagueReward leagueReward = data as LeagueReward;
		// A range with equal bounds shows a single number, for example 3. Otherwise both bounds
		// are joined by a dash, for example 4-10.
		string text = ((leagueReward.rewardStartNum != leagueReward.rewardEndNum) ? (leagueReward.rewardStartNum + "-" + leagueReward.rewardEndNum) : (leagueReward.rewardStartNum + string.Empty));
		mRankLabel.text = "第" + text + "名";
		mPrizeContentTips.text = leagueReward.rewardDesc;
		LeagueRankDataStruct kMySelfRankData = ChampionshipMgr.Instance.m_kMySelfRankData;
		// Without own rank data, a random value from 100000 to 999998 is compared instead, so the
		// row is highlighted only if its range reaches that high.
		uint num = (uint)UnityEngine.Random.Range(100000, 999999);
		if (kMySelfRankData != null)
		{
			num = kMySelfRankData.rank;
		}
		if (num >= leagueReward.rewardStartNum && num <= leagueReward.rewardEndNum)
		{
			mBG.spriteName = "Base9";
		}
		else
		{
			mBG.spriteName = "Base0";
		}
	}

	public void CloseSelf()
	{
		base.gameObject.SetActive(value: false);
	}
}
