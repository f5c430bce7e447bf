/*
 * One player's place in the league (race) ranking, as "user/leagueRank" answers it: the rows near
 * the player and the player's own row. rank 0 means not ranked.
 */
public class LeagueRankDataStruct : IBaseDataObject
{
    public string userId { get; set; }
    public string nickname { get; set; }
    public string head { get; set; }
    public uint rank { get; set; }
    public uint score { get; set; }
    public uint role_id { get; set; }
    public uint role_level { get; set; }
}
