/*
 * The on-device copy of the rank lists (GDM.LoacalRankData): RankDataMgr writes each list here as
 * it arrives and reads it back while its own list is empty, so the rank pages have something to
 * show before the server answers.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class LocalRankData : SaveAble
{
    public List<RankData> LocalRankList = new List<RankData>();
    public List<RankData> LocalLastSeasonRankList = new List<RankData>();
    public List<RankData> ResultRankList = new List<RankData>();
    public List<RankData> NearestRankList = new List<RankData>();
    public List<EndlessRankConfig> EndlessRankConfigList = new List<EndlessRankConfig>();
    /// <summary>
    /// End of the current season; 0 while unknown.
    /// </summary>
    public uint m_uiSeasonEndTime;
}
