/*
 * Saved weekly quest state: the yyyyMMdd days of the current and the last draw, the week-reset
 * flag, the rerolls used, and the list of quests with their progress and claim state.
 */
using System.Collections.Generic;


public class WeeklyQuestSaveData : SaveAble
{
    /// <summary>
    /// Must stay a valid yyyyMMdd value, because checkTime parses it.
    /// </summary>
    public int m_uiGetLastQuestTimeStamp = 19970101;
    public int m_uiGetQuestTimeStamp;
    public bool isWeekResetTask;
    public int m_uiCurrentRefreshNum;
    public List<WeeklyQuestItemSaveData> m_curQuestList;

    public WeeklyQuestSaveData()
    {

    }

    public void Init()
    {
        m_uiGetQuestTimeStamp = 0;
        m_curQuestList = new List<WeeklyQuestItemSaveData>();
    }
}

public class WeeklyQuestItemSaveData
{
    public int questId;
    public int questType;
    public bool hasGotPrize;
    public float currentProgress;
    public int currentValue;
}
