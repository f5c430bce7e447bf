/*
 * One prize tier of the league: the places from rewardStartNum to rewardEndNum (both included; the
 * same number for a single place) win what rewardDesc says. Sent with the league by
 * "user/leagueInfo".
 */
public class LeagueReward : IBaseDataObject
{
    public uint rewardStartNum { get; set; }
    public uint rewardEndNum { get; set; }
    public string rewardDesc { get; set; }
}
