/*
 * Achievement progress, fed with every quest event that the daily quests receive: per
 * DAILY_QUEST_TYPE, the running total for the Addive_ types and the best single value for the
 * Single_ types (values are floored, as the daily and weekly quests do). Kept for the session.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchieveQuestData : SingleTon<AchieveQuestData>
{
    Dictionary<DAILY_QUEST_TYPE, int> mProgress = new Dictionary<DAILY_QUEST_TYPE, int>();

    public void FinishQuest(DAILY_QUEST_TYPE type, float value)
    {
        int intValue = Mathf.FloorToInt(value);
        int current;
        mProgress.TryGetValue(type, out current);
        if (type.ToString().StartsWith("Addive_"))
        {
            mProgress[type] = current + intValue;
        }
        else
        {
            mProgress[type] = Mathf.Max(current, intValue);
        }
    }
}
