/*
 * Serialised daily task state: the day stamps, the same-day flag, the reroll count and a list of
 * tasks with claim flag, fractional progress and raw value.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyQuestSaveData : SaveAble
{
    public int m_uiGetQuestTimeStamp;//获取任务时的时间戳
    public int m_uiGetLastQuestTimeStamp;//上次获取任务时的时间戳
    public bool isTodayResetTask;//用于避免隔天重复更新任务队列
    public int m_uiCurrentRefreshNum;//任务已经刷新的次数
    public List<DailyQuestItemSaveData> m_curQuestList;

    #region 构造函数
    public DailyQuestSaveData()
    {
    }
    #endregion

    /// <summary>
    /// Resets only the stamp and the list.
    /// </summary>
    public void Init()
    {
        m_uiGetQuestTimeStamp = 0;
        m_curQuestList = new List<DailyQuestItemSaveData>();
    }
}

public class DailyQuestItemSaveData
{
    public int questId;//任务Id
    public int questType;//任务类型
    public bool hasGotPrize;//是否已领取奖励
    public float currentProgress;//当前完成度;
    public int currentValue;//当前数值
}
