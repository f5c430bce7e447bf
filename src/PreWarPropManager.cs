/*
 * The pre-run boosts of a round. StartGameWithSeeingPrewar is set when the round was entered by
 * watching a video for a boost, so the game play page does not offer the boosts again.
 */
public class PreWarPropManager
{
    public static bool StartGameWithSeeingPrewar = false;
}
