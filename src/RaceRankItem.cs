/*
 * A prize tier row of the league screen (RaceRankUI's prize list). It is the RankAwardItem row:
 * the places of a LeagueReward, its description, and the highlight when the player's league rank
 * falls inside it.
 */
public class RaceRankItem : RankAwardItem
{
}
