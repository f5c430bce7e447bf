/*
 * Keeps the player's daily task list in shared save data: it rolls random tasks each day from the
 * task configuration, records progress, rerolls unfinished tasks for an item cost and marks
 * rewards as claimed. The lazily built singleton runs checkTime first, which sets or clears
 * isTodayResetTask by comparing day stamps, and then rolls a new set when needed. Picking has two
 * steps: GenerateTypeList draws distinct condition types, and generateDailyQuestItemData turns
 * each type plus a roll from 0 to 9999 into a task id through the configured ranges. Progress and
 * claim changes are announced through m_OnQuestDataChanged.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 每日任务数据
/// </summary>
public class DailyQuestData
{
    /// <summary>
    /// Size of a full daily set; the list screen builds exactly this many rows and fills them by
    /// list position.
    /// </summary>
    public const int DAILY_TOTAL_QUEST_NUM = 6;
    /// <summary>
    /// Daily reroll cap, compared with m_uiCurrentRefreshNum, which goes back to 0 whenever a fresh
    /// set is rolled.
    /// </summary>
    public const int DAILY_REFRESH_QUEST_NUM = 3;
    /// <summary>
    /// A reroll costs DAILY_REFRESH_PRICE units of item DAILY_REFRESH_PRICE_TYPE_ID, charged
    /// through PlayerItemManager.MinusItem.
    /// </summary>
    public const int DAILY_REFRESH_PRICE = 10;
    public const int DAILY_REFRESH_PRICE_TYPE_ID = 12001;

    static DailyQuestData _instance;
    public static DailyQuestData Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new DailyQuestData();
            }
            return _instance;
        }
    }

    public static float FinishTaskValue = 0f;

    public DailyQuestData()
    {
        // Must run first: it writes today's stamp and sets the flag that the condition below
        // reads.
        checkTime();

        // && binds tighter than ||, so a set is rolled when today's set is missing and the network
        // is up, or when no list exists at all, with or without network.
        if (!GDM.DailyQuestSaveData.isTodayResetTask && NetworkUtils.NetworkAvailable() || GDM.DailyQuestSaveData.m_curQuestList == null)
        {
            // Draws six distinct types. The last-generation stamp is then set to today's, so
            // checkTime treats the day as handled, and the reroll count and list are reset.
            List<int> generateTypeList = GenerateTypeList(DAILY_TOTAL_QUEST_NUM,false);
            //生成任务后的时间戳
            GDM.DailyQuestSaveData.m_uiGetLastQuestTimeStamp = GDM.DailyQuestSaveData.m_uiGetQuestTimeStamp;
            //重置刷新次数
            GDM.DailyQuestSaveData.m_uiCurrentRefreshNum = 0;
            //清除任务数据
            GDM.DailyQuestSaveData.m_curQuestList = new List<DailyQuestItemSaveData>();
            // A null exclusion list lets a fresh roll pick any id.
            generateDailyQuestItemData(generateTypeList, null);
            GDM.DailyQuestSaveData.isTodayResetTask = true;
        }
        // Saves on every construction, even when nothing was rolled.
        GDM.SaveDailyQuestData();
    }

    public System.Action m_OnQuestDataChanged;

    /// <summary>
    /// 检查是否过了0点，如果过了0点，默认重新生成任务
    /// </summary>
    public void checkTime()
    {
        GDM.DailyQuestSaveData.m_uiGetQuestTimeStamp = ActivityManager.Instance.GetTime(ServerTime.Instance.CurrentTimeStamp);
        // A stamp newer than the last generation clears the flag, which lets the constructor roll
        // a new set. Otherwise the flag is forced back to true so the same day is not rolled
        // twice. Each branch saves only when the flag actually changes.
        if (GDM.DailyQuestSaveData.m_uiGetQuestTimeStamp > GDM.DailyQuestSaveData.m_uiGetLastQuestTimeStamp)//过零点重置任务数据
        {
            if (GDM.DailyQuestSaveData.isTodayResetTask)
            {
                GDM.DailyQuestSaveData.isTodayResetTask = false;
                GDM.SaveGameData();
            }
        }
        else if (GDM.DailyQuestSaveData.isTodayResetTask == false)//未过零点,不能重置
        {
            GDM.DailyQuestSaveData.isTodayResetTask = true;
            GDM.SaveGameData();
        }
    }

    /// <summary>
    /// 前期没考虑通用性，按照累加逻辑，放在此次处理
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="value">Value.</param>
    public void FinishQuest(DAILY_QUEST_TYPE type, float value)
    {
        #region 更新周任务数据(以及自更新数据)
        // Weekly and achievement tasks are updated first and always, so they keep counting even
        // when the early return below is taken.
        WeeklyQuestData.Instance.FinishQuest(type, value);
        #endregion
        #region 更新成就数据(以及自更新数据)
        AchieveQuestData.Instance.FinishQuest(type, value);
        #endregion



        if (GDM.DailyQuestSaveData == null || GDM.DailyQuestSaveData.m_curQuestList == null || GDM.DailyQuestSaveData.m_curQuestList.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < GDM.DailyQuestSaveData.m_curQuestList.Count; i++)
        {
            DailyQuestItemSaveData item = GDM.DailyQuestSaveData.m_curQuestList[i];
            
            // Only the first task with a matching condition type is updated; the break below ends
            // the scan.
            if (item.questType == (int)type)
            {
                //埋点：完成
                DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.FinishDailyQuest, item.questId);

                ConfigTask cfg = GetConfigTaskById(item.questId);
                // The value is floored before use, so an event of 0.9 counts as 0.
                int valueFlorrInt = Mathf.FloorToInt(value);
                // Additive tasks add up events: with ConditionValue 5, three events of 2 give
                // progress 0.4, 0.8 and then 1.0 after clamping, with currentValue 6. Other tasks
                // keep the best single value.
                if (cfg.Addive)//看任务是累加还是累计2个类型
                {
                    item.currentProgress = Mathf.Clamp01(item.currentProgress + (1f * valueFlorrInt) / (int.Parse(cfg.ConditionValue)));
                    item.currentValue += valueFlorrInt;
                }
                else
                {
                    // This branch is not clamped: a best value of 7 against a target of 5 stores
                    // 1.4, and later checks use >= 1.
                    item.currentProgress = Mathf.Max(item.currentProgress, (1f * valueFlorrInt )/ (int.Parse(cfg.ConditionValue)));
                    item.currentValue = Mathf.Max(item.currentValue,valueFlorrInt );
                }
                if (m_OnQuestDataChanged != null)
                {
                    m_OnQuestDataChanged();
                }
                // Compares strings with the configured target, so the finish event fires only when
                // the value lands exactly on it. An additive total that jumps from 4 to 6 against
                // 5 sends nothing.
                if (item.currentValue.ToString()==cfg.ConditionValue)
                {
                    GarfieldDsTrack.CustomEventFlow("task_func", "finish_task", cfg.TaskID.ToString(), string.Empty);    
                }
                break;
            }
        }
    }

    /// <summary>
    /// 刷新任务
    /// </summary>
    /// <param name="callBack">Call back.</param>
    public void RefreshQuest(System.Action<bool> callBack)
    {
        // Checked before any charge, so a player at the cap pays nothing and gets false.
        if (GDM.DailyQuestSaveData.m_uiCurrentRefreshNum >= DAILY_REFRESH_QUEST_NUM)
        {
            GlobalConfig.MyDebugLog("今日刷新次数已达到上限", Log_Type.Error);
            if (callBack != null)
            {
                callBack.Invoke(false);
            }
            return;
        }

        // The price is taken first; the list changes only inside the callback, and only when the
        // deduction reports success.
        PlayerItemManager.MinusItem(DAILY_REFRESH_PRICE_TYPE_ID, DAILY_REFRESH_PRICE, true, false, FlowReason.RefreshTask,(bool obj) =>
        {
            if (obj)
            {
                List<DailyQuestItemSaveData> _finishTaskDataList = new List<DailyQuestItemSaveData>();
                //已完成未领奖的任务数据
                List<int>_IdNeedRefreshList = new List<int>();
                //需要刷新的任务id
                //==================================调整刷新以后已经移除已完成任务
                for (int i = 0; i < GDM.DailyQuestSaveData.m_curQuestList.Count; i++)
                {
                    DailyQuestItemSaveData item = GDM.DailyQuestSaveData.m_curQuestList[i];
                    // Finished but unclaimed tasks are kept unchanged. Every other task, claimed
                    // or still in progress, is replaced, and its id goes on the exclusion list.
                    if (item.currentProgress >= 1f && !item.hasGotPrize)
                    {
                        _finishTaskDataList.Add(item);
                    }
                    else
                    {
                        _IdNeedRefreshList.Add(item.questId);
                    }
                }
                //实际上添加任务只在在这里，添加新任务前只需要生成相对应的新的淘汰的任务type列表
                GDM.DailyQuestSaveData.m_curQuestList = _finishTaskDataList;
                // Draws one new type for each replaced task: with two tasks kept, four types are
                // drawn. Types held by the kept tasks are not drawn again.
                List<int> generateTypeList = GenerateTypeList(_IdNeedRefreshList.Count, true);

                // The kept tasks are the new list, so new tasks are appended after them. The
                // excluded ids keep a reroll from handing back the same tasks, unless a type has no
                // other task.
                generateDailyQuestItemData(generateTypeList, _IdNeedRefreshList);
                
                //==================================调整刷新以后已经移除已完成任务
                GDM.DailyQuestSaveData.m_uiCurrentRefreshNum++;
                GDM.SaveDailyQuestData();
                GDM.SaveGameData();
                if (callBack != null)
                {
                    callBack.Invoke(true);
                }
            }
            else
            {
                if (callBack != null)
                {
                    callBack.Invoke(false);
                }
            }
        }, COMMERCIAL_BUY_SCENE.Refresh_Quest_Not_Enough);
    }

    //由策划给出的任务id，随机生成
    private void generateDailyQuestItemData(List<int> generateTypeList,List<int> needRefreshIdList)
    {
        // Appends one new task per type to the shared list, which the caller must already have
        // created or reset.
        for (int i = 0; i < generateTypeList.Count; i++)
        {
            DailyQuestItemSaveData data = new DailyQuestItemSaveData();
            int type = generateTypeList[i];
            int randomNumer = 0;
            int taskId = 0;
            // Keeps drawing until the roll gives a non-zero id that is not on the exclusion list,
            // unless every id of the type is on it; 0 means no configured range matched.
            List<int> excludeIdList = (needRefreshIdList != null && hasTaskIdOutside((int)TASK_TYPE.DAILY, type, needRefreshIdList)) ? needRefreshIdList : null;
            while (taskId == 0 || (excludeIdList != null && excludeIdList.Contains(taskId)))
            {
                // Range(int, int) excludes its upper bound, so rolls run from 0 to 9999.
                randomNumer = UnityEngine.Random.Range(0, 10000);
                taskId = generateTaskIdByTypeAndRandom(type, randomNumer);
                GarfieldDsTrack.CustomEventFlow("task_func", "random_task", taskId.ToString(), string.Empty);
            }
            data.questType = type;
            data.questId = taskId;
            data.hasGotPrize = false;
            //我玩过了：任务值直接设为1
            if (type==(int)DAILY_QUEST_TYPE.Single_Login)
            {
                data.currentProgress=1f;
                data.currentValue = 1;
                GDM.DailyQuestSaveData.m_curQuestList.Add(data);
            }
            else
            {
                data.currentProgress = 0f;
                GDM.DailyQuestSaveData.m_curQuestList.Add(data);
            }
        }
    }

    // Whether a task of taskType (daily or weekly) with the condition type has an id not in idList.
    public static bool hasTaskIdOutside(int taskType, int type, List<int> idList)
    {
        for (int i = 0; i < ConfigTask.datas.Length; i++)
        {
            ConfigTask cfg = ConfigTask.datas[i];
            if (cfg.ConditionType == type && cfg.TaskType == taskType && !idList.Contains(cfg.TaskID))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 获得任务奖励
    /// </summary>
    /// <param name="questId">Quest identifier.</param>
    public bool GetQuestPrize(int questId)
    {
        for (int i = 0; i < GDM.DailyQuestSaveData.m_curQuestList.Count; i++)
        {
            DailyQuestItemSaveData item = GDM.DailyQuestSaveData.m_curQuestList[i];
            if (item.questId == questId)
            {
                // Refuses unfinished or already claimed tasks, returning false without saving
                // anything.
                if (item.currentProgress < 1f || item.hasGotPrize)
                {
                    GlobalConfig.MyDebugLog("该奖励已经领取过了或者条件尚未达成，无法领取奖励", Log_Type.Error);
                    return false;
                }
                // The claim flag is set before the reward dialog opens and before the save.
                item.hasGotPrize = true;

                ConfigTask cfg = GetConfigTaskById(questId);
                //获得奖励
                UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(cfg.TaskRewardId, cfg.TaskRewardNum, FlowReason.FinishTask, false, null);

                GDM.SaveDailyQuestData();
                GDM.SaveGameData();

                if (m_OnQuestDataChanged != null)
                {
                    m_OnQuestDataChanged();
                }
                return true;
            }
        }
        // Also returns false when the id is not in today's list.
        return false;
    }

    /// <summary>
    /// 未领取奖励的完成任务数量
    /// </summary>
    public int CanGetPrizeQuestNum
    {
        get
        {
            int num = 0;
            for (int i = 0; i < GDM.DailyQuestSaveData.m_curQuestList.Count; i++)
            {
                DailyQuestItemSaveData item = GDM.DailyQuestSaveData.m_curQuestList[i];
                // Uses the same finished-and-unclaimed test that the reroll uses to decide which
                // tasks to keep.
                if (!item.hasGotPrize && item.currentProgress >= 1f)
                {
                    num++;
                }
            }
            return num;
        }
    }

    public ConfigTask GetConfigTaskById(int id)
    {
        // Linear scan where the first match wins; returns null when no config has the id.
        for (int i = 0; i < ConfigTask.datas.Length; i++)
        {
            ConfigTask cfg = ConfigTask.datas[i];
            if (cfg.TaskID == id)
            {
                return cfg;
            }
        }
        return null;
    }

    //跨越一天的时间是0点
    private bool shouldGenerateQuest(uint timestamp)
    {
        if (timestamp == 0)
        {
            return true;
        }

        DateTime begineTime = new DateTime(1970, 1, 1, 8, 0, 0, DateTimeKind.Utc);
        DateTime currentTime = DateTime.Now;
        DateTime targetTime = begineTime.AddSeconds(timestamp);
        if (currentTime > targetTime)
        {
            if (currentTime.Day > targetTime.Day || currentTime.Month > targetTime.Month || currentTime.Year > targetTime.Year)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 随机生成类型列表,按照不重复类型随机生成
    /// </summary>
    /// <returns>The type list.</returns>
    /// <param name="count">主动刷新时生成的任务数</param>
    private List<int> GenerateTypeList(int count, bool activeRefresh)
    {
        // Collects each distinct ConditionType among daily tasks in config order: types 3, 5, 3, 8
        // give 3, 5, 8.
        List<int> typeList = new List<int>();
        for (int i = 0; i < ConfigTask.datas.Length; i++)
        {
            ConfigTask cfg = ConfigTask.datas[i];
            if (cfg.TaskType != (int)TASK_TYPE.DAILY) continue; 
            int type = cfg.ConditionType;
            // On a reroll the list holds only the kept tasks; their types stay out of the pool.
            if (activeRefresh && GDM.DailyQuestSaveData.m_curQuestList.Exists(q => q.questType == type)) continue;
            bool exit = false;
            for (int j = 0; j < typeList.Count; j++)
            {
                if (typeList[j] == type)
                {
                    exit = true;
                }
            }
            if (!exit)
            {
                typeList.Add(type);
            }
        }

        // Draws without replacement, so the returned types are distinct; count must not exceed the
        // number of distinct types.
        List<int> newTypeList = new List<int>();
        for (int i = 0; i < count; i++)
        {
            int index = UnityEngine.Random.Range(0, typeList.Count);
            newTypeList.Add(typeList[index]);
            typeList.RemoveAt(index);
        }
        return newTypeList;
    }

    private int generateTaskIdByTypeAndRandom(int type, int randomNumer)
    {
        // Returns the first daily task of this type whose inclusive "start-end" GetPro range
        // contains the roll. With ranges 0-4999 and 5000-9999, a roll of 5000 picks the second
        // task. Returns 0 when no range covers the roll.
        for (int i = 0; i < ConfigTask.datas.Length; i++)
        {
            ConfigTask cfg = ConfigTask.datas[i];
            if (cfg.ConditionType == type && cfg.TaskType == (int)TASK_TYPE.DAILY)
            {
                string rateStr = cfg.GetPro;
                string[] rateArr = rateStr.Split(new char[] { '-' });
                int startNum = int.Parse(rateArr[0]);
                int endNum = int.Parse(rateArr[1]);
                if (startNum <= randomNumer && randomNumer <= endNum)
                {
                    return cfg.TaskID;
                }
            }
        }
        GlobalConfig.MyDebugLog("cannot generate task id by type is " + type + " randomNumber is " + randomNumer, Log_Type.Error);
        return 0;
    }
}
