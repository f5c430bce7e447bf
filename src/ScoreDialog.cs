/*
 * The "rate the game" window. It is offered at most once a day and never again once the player
 * has gone to rate; from the task page only after the player has claimed a daily task reward
 * (SetTakeDailyTask). What it remembers is kept in PlayerPrefs.
 */
using UnityEngine;

public class ScoreDialog : BaseUI
{
    const string KEY_HAS_SCORED = "ScoreDialog_HasScored";
    const string KEY_TAKE_DAILY_TASK = "ScoreDialog_TakeDailyTask";
    const string KEY_LAST_SHOW_DAY = "ScoreDialog_LastShowDay";

    /// <summary>
    /// Whether the window should open now from the given page.
    /// </summary>
    public static bool IsOpenScore(eScoreOpenPage page)
    {
        if (PlayerPrefs.GetInt(KEY_HAS_SCORED, 0) == 1)
        {
            return false;
        }
        if (PlayerPrefs.GetInt(KEY_LAST_SHOW_DAY, 0) == Today())
        {
            return false;
        }
        if (page == eScoreOpenPage.Task && PlayerPrefs.GetInt(KEY_TAKE_DAILY_TASK, 0) == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Records that the player has claimed a daily task reward.
    /// </summary>
    public static void SetTakeDailyTask()
    {
        PlayerPrefs.SetInt(KEY_TAKE_DAILY_TASK, 1);
        PlayerPrefs.Save();
    }

    public override void Open()
    {
        base.Open();
        PlayerPrefs.SetInt(KEY_LAST_SHOW_DAY, Today());
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The player goes to rate: the window is not offered again.
    /// </summary>
    public void OnClickScore()
    {
        PlayerPrefs.SetInt(KEY_HAS_SCORED, 1);
        PlayerPrefs.Save();
        GarfieldDsTrack.CustomEventFlow("score_func", "go_score", string.Empty, string.Empty);
        Close();
    }

    public void OnClickCloseBtn()
    {
        Close();
    }

    static int Today()
    {
        return ActivityManager.Instance.GetTime(ServerTime.Instance.CurrentTimeStamp);
    }
}
