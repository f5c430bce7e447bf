/*
 * Lazily created singleton that owns the weekly quest list in GDM.WeeklyQuestSaveData. On
 * construction it runs the week check and, when a new week has begun with the network reachable or
 * no list exists, draws six quests of distinct condition types. Game code reports progress through
 * FinishQuest, the player rerolls through RefreshQuest and claims rewards through GetQuestPrize.
 * Each change is saved, and m_OnQuestDataChanged tells listeners to redraw. A quest is drawn in
 * two steps: first a distinct condition type from the TaskType 2 configs, then the task of that
 * type whose GetPro range holds a 0–9999 roll.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WeeklyQuestData
{
    /// <summary>
    /// Quest slots per week; the UI also creates this many rows.
    /// </summary>
    public const int WEEKLY_TOTAL_QUEST_NUM = 6;
    /// <summary>
    /// Rerolls allowed before the count is reset by the next weekly draw.
    /// </summary>
    public const int WEEKLY_REFRESH_QUEST_NUM = 4;
    /// <summary>
    /// Cost of one reroll, paid in the item whose id is WEEKLY_REFRESH_PRICE_TYPE_ID.
    /// </summary>
    public const int WEEKLY_REFRESH_PRICE = 15;
    public const int WEEKLY_REFRESH_PRICE_TYPE_ID = 12001;
    private static WeeklyQuestData _instance;

    /// <summary>
    /// Invoked after progress changes and after a claim, but not after a reroll; RefreshQuest
    /// reports through its own callback instead.
    /// </summary>
    public Action m_OnQuestDataChanged;

    public WeeklyQuestData()
    {
        checkTime();
        // Draws when checkTime has cleared isWeekResetTask for a new week and the network is up,
        // or when no list exists. If a new week starts while offline, the old list stays and the
        // draw waits for a later run that has a network.
        if ((GDM.WeeklyQuestSaveData.isWeekResetTask == false && NetworkUtils.NetworkAvailable()) || GDM.WeeklyQuestSaveData.m_curQuestList == null)
        {
            List<int> list = GenerateTypeList(WEEKLY_TOTAL_QUEST_NUM, false);
            // Moving the last-draw day up to today makes checkTime treat later runs in this week
            // as the same week, so the list isn't drawn again.
            GDM.WeeklyQuestSaveData.m_uiGetLastQuestTimeStamp = GDM.WeeklyQuestSaveData.m_uiGetQuestTimeStamp;
            GDM.WeeklyQuestSaveData.m_uiCurrentRefreshNum = 0;
            GDM.WeeklyQuestSaveData.m_curQuestList = new List<WeeklyQuestItemSaveData>();
            // Passing null means no id is excluded from the draw.
            generateWeeklyQuestItemData(list, null);
        }

        // Saves even without a draw, so the day and flag written by checkTime persist.
        GDM.SaveWeeklyQuestData();

    }

    public static WeeklyQuestData Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new WeeklyQuestData();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Stores today as a yyyyMMdd integer. isWeekResetTask becomes false only when today is later
    /// than the last draw day and falls in a different week; otherwise it becomes true. Game data
    /// is saved only when the flag actually changes.
    /// </summary>
    public void checkTime()
    {
        GDM.WeeklyQuestSaveData.m_uiGetQuestTimeStamp = ActivityManager.Instance.GetTime(ServerTime.Instance.CurrentTimeStamp);
        // ParseExact throws a FormatException if either stored integer isn't a valid yyyyMMdd
        // date.
        DateTime questTimestamp = DateTime.ParseExact(GDM.WeeklyQuestSaveData.m_uiGetQuestTimeStamp.ToString(), "yyyyMMdd", null);
        DateTime questSaveTimestamp = DateTime.ParseExact(GDM.WeeklyQuestSaveData.m_uiGetLastQuestTimeStamp.ToString(), "yyyyMMdd", null);

        if (GDM.WeeklyQuestSaveData.m_uiGetQuestTimeStamp > GDM.WeeklyQuestSaveData.m_uiGetLastQuestTimeStamp &&
            !IsInSameWeek(questSaveTimestamp, questTimestamp))
        {
            if (GDM.WeeklyQuestSaveData.isWeekResetTask)
            {
                GDM.WeeklyQuestSaveData.isWeekResetTask = false;
                GDM.SaveGameData();
            }
        }
        else
        {
            if (GDM.WeeklyQuestSaveData.isWeekResetTask == false)
            {
                GDM.WeeklyQuestSaveData.isWeekResetTask = true;
                GDM.SaveGameData();
            }
        }
    }

    /// <summary>
    /// Updates only the first quest whose questType equals type. Addive tasks add the floored value
    /// toward ConditionValue; other tasks keep the best single value. Example with target "10": an
    /// Addive quest at 0.4 (value 4) given 3.7 adds 3 and reaches 0.7 (value 7). A non-Addive quest
    /// given 12 gets progress 1.2, which is not clamped here; UpdateProgress clamps it for display.
    /// </summary>
    public void FinishQuest(DAILY_QUEST_TYPE type, float value)
    {
        // With no save data, no list or an empty list, there is nothing to update.
        if (GDM.WeeklyQuestSaveData == null || GDM.WeeklyQuestSaveData.m_curQuestList == null || GDM.WeeklyQuestSaveData.m_curQuestList.Count <= 0)
            return;

        for (int i = 0; i < GDM.WeeklyQuestSaveData.m_curQuestList.Count; i++)
        {
            WeeklyQuestItemSaveData itemData = GDM.WeeklyQuestSaveData.m_curQuestList[i];
            if (itemData.questType == (int)type)
            {
                // Sent on every report for a matching quest, not only when it completes.
                DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.FinishDailyQuest, itemData.questId);

                ConfigTask task = GetConfigTaskById(itemData.questId);
                var intValue = Mathf.FloorToInt(value);
                if (task.Addive)
                {
                    // The 1f factor forces float division, so for example 3 of 10 gives 0.3 rather
                    // than 0.
                    itemData.currentProgress = Mathf.Clamp01(itemData.currentProgress + 1f*intValue / int.Parse(task.ConditionValue));
                    itemData.currentValue = itemData.currentValue + intValue;
                }
                else
                {
                    itemData.currentProgress = Mathf.Max(itemData.currentProgress, 1f*intValue / int.Parse(task.ConditionValue));
                    itemData.currentValue = Mathf.Max(itemData.currentValue,intValue);
                }

                if (null != m_OnQuestDataChanged)
                {
                    m_OnQuestDataChanged.Invoke();
                }

                // Compares as strings, so the event fires only when currentValue equals the target
                // exactly, e.g. 10 against "10".
                if (itemData.currentValue.ToString() == task.ConditionValue)
                    GarfieldDsTrack.CustomEventFlow("task_func", "finish_task", task.TaskID.ToString(), string.Empty);
                break;
            }
        }
    }

    /// <summary>
    /// Refuses once four rerolls have been used. Otherwise it charges the price through
    /// PlayerItemManager.MinusItem and, only if the payment succeeds, replaces the quests and
    /// counts the reroll. callBack receives false both at the limit and when the payment fails.
    /// </summary>
    public void RefreshQuest(Action<bool> callBack)
    {
        if (GDM.WeeklyQuestSaveData.m_uiCurrentRefreshNum >= WEEKLY_REFRESH_QUEST_NUM)
        {
            GlobalConfig.MyDebugLog("今日刷新次数已达到上限", Log_Type.Error);
            if (callBack != null)
                callBack(false);
            return;
        }

        PlayerItemManager.MinusItem(WEEKLY_REFRESH_PRICE_TYPE_ID, WEEKLY_REFRESH_PRICE, true, false, FlowReason.RefreshTask, (bool obj) =>
        {
            if (obj)
            {
                List<WeeklyQuestItemSaveData> list = new List<WeeklyQuestItemSaveData>(); //记录已经完成但是没有领取奖励的任务
                List<int> needRefreshIdList = new List<int>(); //需要刷新的任务列表

                for (int j = 0; j < GDM.WeeklyQuestSaveData.m_curQuestList.Count; j++)
                {
                    WeeklyQuestItemSaveData itemData = GDM.WeeklyQuestSaveData.m_curQuestList[j];
                    // Claimed quests and unfinished ones are both replaced; only finished,
                    // unclaimed quests survive, so no earned reward is lost.
                    if (itemData.currentProgress >= 1 && itemData.hasGotPrize == false)
                    {
                        list.Add(itemData);
                    }
                    else
                    {
                        needRefreshIdList.Add(itemData.questId);
                    }
                }
                GDM.WeeklyQuestSaveData.m_curQuestList = list;
                //根据需要刷新的任务来随机生成id列表
                List<int> generateTypeList = GenerateTypeList(needRefreshIdList.Count, true);
                // Kept quests form the new list and the fresh draws are appended after them.
                // Example: with 2 finished-unclaimed and 4 other quests, 4 types are drawn, and
                // none of the new ids matches the 4 that were replaced unless its type has no other
                // task.
                generateWeeklyQuestItemData(generateTypeList, needRefreshIdList);

                // Counted only after the payment succeeded.
                GDM.WeeklyQuestSaveData.m_uiCurrentRefreshNum += 1;

                GDM.SaveWeeklyQuestData();
                GDM.SaveGameData();
                if (callBack != null)
                    callBack(true);
            }
            else
            {
                if (callBack != null)
                    callBack(false);
            }
        }, COMMERCIAL_BUY_SCENE.Refresh_Quest_Not_Enough);
    }

    /// <summary>
    /// For each type, rolls 0–9999 until generateTaskIdByTypeAndRandom returns a nonzero id that is
    /// not in needRefreshIdList, so a reroll hands back a quest it has just replaced only when its
    /// type has no other task. Appends to m_curQuestList, which the caller must have set up. Every
    /// roll is sent as an analytics event.
    /// </summary>
    private void generateWeeklyQuestItemData(List<int> generateTypeList, List<int> needRefreshIdList)
    {
        for (int i = 0; i < generateTypeList.Count; i++)
        {
            WeeklyQuestItemSaveData itemData = new WeeklyQuestItemSaveData();
            int type = generateTypeList[i];
            int randomNumber = 0;
            int generateId = 0;
            List<int> excludeIdList = (needRefreshIdList != null && DailyQuestData.hasTaskIdOutside(2, type, needRefreshIdList)) ? needRefreshIdList : null;
            while (generateId == 0 || (excludeIdList != null && excludeIdList.Contains(generateId)))
            {
                randomNumber = UnityEngine.Random.Range(0, 10000);
                generateId = generateTaskIdByTypeAndRandom(type, randomNumber);
                GarfieldDsTrack.CustomEventFlow("task_func", "random_task", generateId.ToString(), string.Empty);
            }
            itemData.questType = type;
            itemData.questId = generateId;
            itemData.hasGotPrize = false;
            if (type == 19) //首充特殊化处理
            {
                // Starts already complete, so its reward can be claimed at once.
                itemData.currentProgress = 1;
                itemData.currentValue = 1;
                GDM.WeeklyQuestSaveData.m_curQuestList.Add(itemData);
            }
            else
            {
                itemData.currentProgress = 0;
                GDM.WeeklyQuestSaveData.m_curQuestList.Add(itemData);
            }
        }
    }
    /// <summary>
    /// Claims the reward of the quest with questId. Returns false when the quest isn't complete,
    /// was already claimed, or isn't in the list. Otherwise it marks the quest claimed, opens the
    /// reward dialog with the config's item and count, saves and notifies listeners.
    /// </summary>
    public bool GetQuestPrize(int questId)
    {
        for (int i = 0; i < GDM.WeeklyQuestSaveData.m_curQuestList.Count; i++)
        {
            WeeklyQuestItemSaveData itemData = GDM.WeeklyQuestSaveData.m_curQuestList[i];
            if (itemData.questId == questId)
            {
                if (itemData.currentProgress < 1 || itemData.hasGotPrize)
                {
                    GlobalConfig.MyDebugLog("该奖励已经领取过了或者条件尚未达成，无法领取奖励", Log_Type.Error);
                    return false;
                }
                // Marked before the dialog and the saves, so any repeat call for this quest
                // returns false.
                itemData.hasGotPrize = true;
                var cfg = GetConfigTaskById(questId);
                UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(cfg.TaskRewardId, cfg.TaskRewardNum, FlowReason.FinishTask);

                GDM.SaveWeeklyQuestData();
                GDM.SaveGameData();

                if (null != m_OnQuestDataChanged)
                {
                    m_OnQuestDataChanged.Invoke();
                }

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Counts completed quests whose reward hasn't been claimed yet.
    /// </summary>
    public int CanGetPrizeQuestNum
    {
        get
        {
            int result = 0;
            for (int i = 0; i < GDM.WeeklyQuestSaveData.m_curQuestList.Count; i++)
            {
                WeeklyQuestItemSaveData itemData = GDM.WeeklyQuestSaveData.m_curQuestList[i];
                if (!itemData.hasGotPrize && itemData.currentProgress >= 1)
                {
                    result++;
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Linear search over all task configs; returns null for an unknown id.
    /// </summary>
    public ConfigTask GetConfigTaskById(int id)
    {
        for (int i = 0; i < ConfigTask.datas.Length; i++)
        {
            ConfigTask config = ConfigTask.datas[i];
            if (config.TaskID == id)
            {
                return config;
            }
        }

        return null;
    }

    //判断是否在同一个周
    private bool IsInSameWeek(DateTime dtmS, DateTime dtmE)
    {
        // Weeks run Monday to Sunday. dtmE's weekday is numbered 1 for Monday up to 7 for Sunday,
        // and the two dates share a week only when they are fewer than that many days apart.
        // Example: from a Monday to the following Sunday is 6 days against 7, so the same week; to
        // the next Monday is 7 days, so a different week.
        TimeSpan ts = dtmE - dtmS;
        double dts = ts.TotalDays;
        int iw = Convert.ToInt32(dtmE.DayOfWeek);
        // DayOfWeek is 0 for Sunday, so remapping it to 7 makes Sunday the last day of the week.
        if (iw == 0)
        {
            iw = 7;
        }
        if (dts >= 7 || dts >= iw)
        {
            return false;
        }
        return true;
    }

    private bool shouldGenerateQuest(uint timestamp)
    {
        if (timestamp == 0)
        {
            return true;
        }
        DateTime startTime = new DateTime(1970, 1, 1, 8, 0, 0, DateTimeKind.Utc);
        DateTime nowTime = DateTime.Now;
        DateTime questTimestamp = startTime.AddSeconds((double)timestamp);
        return nowTime > questTimestamp && !IsInSameWeek(questTimestamp, nowTime);
    }


    /// <summary>
    /// Collects the distinct ConditionType values of TaskType 2 configs, then picks count of them
    /// at random without repeats. It returns fewer than count when there aren't enough distinct
    /// types.
    /// </summary>
    private List<int> GenerateTypeList(int count, bool activeRefresh)
    {
        List<int> mTempTyppeList = new List<int>();
        for (int i = 0; i < ConfigTask.datas.Length; i++)
        {
            ConfigTask config = ConfigTask.datas[i];
            if (config.TaskType != 2)
                continue;

            int type = config.ConditionType;
            // On a reroll, types of the kept quests stay out of the pool so no two quests share a type.
            if (activeRefresh && GDM.WeeklyQuestSaveData.m_curQuestList.Exists(q => q.questType == type))
                continue;
            bool isExit = false;
            // Each type enters the pool once, so a type's chance doesn't depend on how many tasks
            // it has.
            for (int j = 0; j < mTempTyppeList.Count; j++)
            {
                if (mTempTyppeList[j] == type)
                    isExit = true;
            }
            if (!isExit)
                mTempTyppeList.Add(type);
        }

        List<int> list = new List<int>();
        for (int i = 0; i < count; i++)
        {
            if (mTempTyppeList.Count == 0)
                break;

            if (mTempTyppeList.Count > 0)
            {
                int index = UnityEngine.Random.Range(0, mTempTyppeList.Count);
                list.Add(mTempTyppeList[index]);
                // Removing the picked type keeps the types within one draw distinct.
                mTempTyppeList.RemoveAt(index);
            }
        }
        return list;
    }

    /// <summary>
    /// Returns the first TaskType 2 config of the given type whose inclusive GetPro "min-max" range
    /// holds the roll. For example, "0-4999" matches rolls 0 through 4999. If none matches, it logs
    /// and returns 0.
    /// </summary>
    private int generateTaskIdByTypeAndRandom(int type, int randomNumer)
    {
        for (int i = 0; i < ConfigTask.datas.Length; i++)
        {
            ConfigTask config = ConfigTask.datas[i];
            if (config.ConditionType != type || config.TaskType != 2)
                continue;
            var rangeString = config.GetPro;
            var rangeStringList = rangeString.Split('-');
            int min = int.Parse(rangeStringList[0]);
            int max = int.Parse(rangeStringList[1]);
            if (min <= randomNumer && randomNumer <= max)
                return config.TaskID;
        }
        GlobalConfig.MyDebugLog("cannot generate task id by type is " + type + " randomNumber is " + randomNumer, Log_Type.Error);
        // Returning 0 makes generateWeeklyQuestItemData roll again.
        return 0;
    }
}
