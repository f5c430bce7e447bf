/*
 * Static store for the current run's goal list and the index of the active goal.
 * NewGamingTaskUIMgr reads both and advances the index as goals are met.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamingTaskData
{
    public static List<ConfigGamingTask> mGamingTaskDataList;
    public static int m_dCurGamingTaskItemIndex = 0;
    private static PlayerProperty mPlayerProperty;   

    /// <summary>
    /// Sets up a run's goals: the ConfigTask rows of the in-run type, in table order, from the
    /// first one.
    /// </summary>
    public static void InitGamingTaskData()
    {        
        if (mGamingTaskDataList != null &&
            mGamingTaskDataList.Count > 0)
        {
            // After the clear the count is 0, so the check below always builds a fresh list.
            mGamingTaskDataList.Clear();
        }  


        if (mGamingTaskDataList == null ||
            mGamingTaskDataList.Count <= 0)
        {
            mGamingTaskDataList = new List<ConfigGamingTask>();
        } 

        // Goals keep the table order of the GAMING-type ConfigTask rows.
        for (int i = 0; i < ConfigTask.datas.Length; i++)
        {
            if (ConfigTask.datas[i].TaskType == (int)TASK_TYPE.GAMING)
            {
                ConfigGamingTask kTask = new ConfigGamingTask();
                kTask.m_kConfigTask = ConfigTask.datas[i];
                mGamingTaskDataList.Add(kTask);
            }
        }
        m_dCurGamingTaskItemIndex = 0;
    }



    /// <summary>
    /// Picks a random friend whose topScore lies in [min, max); returns null when none match.
    /// </summary>
    private static FriendData getFixedFriendData(List<FriendData> list, int min, int max)
    {
        List<FriendData> selectList = new List<FriendData>();
        for (int i = 0; i < list.Count; i ++)
        {
            FriendData item = list[i];
            if (item.topScore >= min &&
                item.topScore < max)
            {
                selectList.Add(item);
            }
        }


        if (selectList.Count > 0)
        {
            return selectList[Random.Range(0, selectList.Count)];
        }
        return null;
    }

    public static int CurrentTaskIndex
    {
        set
        {
            m_dCurGamingTaskItemIndex = value;
        }

        get
        {
            return m_dCurGamingTaskItemIndex;
        }
    }

    public static int GetCurrentNeedDis2GetPrize
    {
        get
        {
            // Returns 0 at or past the last goal. Example: a target of 1000 with score 750.6 gives
            // 1000 − 750 = 250.
            if (CurrentTaskIndex >= mGamingTaskDataList.Count - 1)
            {
                return 0;
            }

            return mGamingTaskDataList[CurrentTaskIndex].ConditionValue - Mathf.FloorToInt(GameRoundInfo.Score.Value);
        }
    }
}

public class ConfigGamingTask
{
    public ConfigTask m_kConfigTask;
    public bool m_bFriendTask = false;
    public FriendData m_kFriendData;

    /// <summary>
    /// Friend goals use the friend's top score. Other goals parse the config string, and int.Parse
    /// throws on non-numeric text.
    /// </summary>
    public int ConditionValue
    {
        get
        {
            if (m_bFriendTask)
            {
                return m_kFriendData == null ? 0 : m_kFriendData.topScore;
            }
            else
            {
                return m_kConfigTask == null ? 0 : int.Parse(m_kConfigTask.ConditionValue);
            }
        }
    }
}
