/*
 * Keeps static state for collecting one elf's letters at a time: the current elf id, which letter
 * positions are done, and a skip counter. InitData restores this from a comma-separated string,
 * ToSaveString writes it back, and SaveData stores that string under the current activity id
 * before persisting it. Letters are taken lowest position first. Finishing the last letter moves
 * on to the next elf in ConfigElfInitData.datas and adds a box, and after the final elf its list
 * stays full. Distance added through AddiveRunDistance arms letter generation, and
 * ShouldGenerateLetter also requires a running activity and the matching selected elf.
 */
using UnityEngine;
using System.Collections.Generic;

public class CollectLetterSaveData  {

    public static int m_uiCurrentCollectElfId;
    public static List<int> m_arrCollectedIndexs;
    public static int m_uiSkipTime;

    private static float m_dAddiveRunDistance = 0;
    public static int m_dFrequence = 500;
    public static float AddiveRunDistance
    {
        get
        {
            return m_dAddiveRunDistance;
        }
        // The check is strictly greater than, so 480 then 510 resets to 0 and sets
        // m_dEnoughDistance, while exactly 500 does not.
        set
        {
            m_dAddiveRunDistance = value;
            if(m_dAddiveRunDistance > m_dFrequence)
            {
                m_dAddiveRunDistance = 0;
                m_dEnoughDistance = true;
            }
        }
    }
    public static bool m_dEnoughDistance = false;

    public static bool m_bCanGenerateLetterOnStartGame = false;

    /// <summary>
    /// The cost grows by 10 for each skip, so after two skips it is 20 + 2 * 10 = 40.
    /// </summary>
    public static int SkipNeedDiamondNum { get { return 20 + m_uiSkipTime * 10; } }

    /// <summary>
    /// Expects "elfId,skipTime,i_j_k", e.g. "3,1,0_1" gives elf 3, one skip and positions 0 and 1.
    /// A non-empty string without a comma leaves every field as it was, and int.Parse throws on
    /// non-numeric parts.
    /// </summary>
    public static void InitData(string saveString)
    {
        if(string.IsNullOrEmpty(saveString))
        {
            SetAsDefault();
        }
        else if(saveString.Contains(","))
        {
            string[] arr = saveString.Split(',');
            // A piece count other than three resets to the defaults instead of parsing.
            if(arr.Length != 3)
            {
                SetAsDefault();
            }
            else
            {
                m_uiCurrentCollectElfId = int.Parse(arr[0]);
                m_uiSkipTime = int.Parse(arr[1]);
                if (m_arrCollectedIndexs != null)
                {
                    m_arrCollectedIndexs.Clear();
                }
                else
                {
                    m_arrCollectedIndexs = new List<int>();
                }
                string collectedIndexsString = arr[2];
                // An empty third part, as in "3,0,", means nothing has been collected yet.
                if(!string.IsNullOrEmpty(collectedIndexsString))
                {
                    string[] indexArr = collectedIndexsString.Split('_');
                    for(int i = 0; i < indexArr.Length; i++)
                    {
                        m_arrCollectedIndexs.Add(int.Parse(indexArr[i]));
                    }
                }
            }
        }
    }

    public static string ToSaveString()
    {
        string result = m_uiCurrentCollectElfId + "," + m_uiSkipTime + ",";
        for (int i = 0; i < m_arrCollectedIndexs.Count; i++)
        {
            result = result + i + "_";
        }
        // Trims the trailing underscore left by the loop, and only runs when it added at least
        // one.
        if(m_arrCollectedIndexs.Count > 0)
        {
            result = result.Substring(0, result.Length - 1);
        }
        return result;
    }

    /// <summary>
    /// Restarts progress at the first configured elf, which needs ConfigElfInitData.datas to be
    /// loaded and non-empty.
    /// </summary>
    static void SetAsDefault()
    {
        m_uiCurrentCollectElfId = ConfigElfInitData.datas[0].ElfId;
        m_uiSkipTime = 0;
        if (m_arrCollectedIndexs != null)
        {
            m_arrCollectedIndexs.Clear();
        }
        else
        {
            m_arrCollectedIndexs = new List<int>();
        }
    }

    /// <summary>
    /// 根据已经收集的字母序列 计算下一个该收集的字母 若所有字母都已经收集 返回空字符串
    /// </summary>
    /// <returns></returns>
    public static string CaculateNextLetter()
    {
        ConfigElfInitData elfData = ConfigElfInitData.GetByKey(m_uiCurrentCollectElfId);
        if(elfData == null)
        {
            return string.Empty;
        }
        string allLetters = elfData.Letters;
        // Scans by position, so with Letters "ABC" and positions {0,2} collected the result is
        // "B".
        for(int i = 0; i < allLetters.Length; i++)
        {
            if(!m_arrCollectedIndexs.Contains(i))
            {
                return allLetters[i].ToString();
            }
        }
        return string.Empty;
    }

    public static bool ShouldGenerateLetter
    {
        get
        {
            // All four flags must hold before the selected elf is compared with the elf being
            // collected.
            if (m_bCanGenerateLetterOnStartGame && m_dEnoughDistance && ActivityManager.Instance.HasActivity && ActivityManager.Instance.IsCurrentActivityInTime)
            {
                int selectedElfId = ElfMgr.ElfData.selectedElfId;
                return selectedElfId == m_uiCurrentCollectElfId;
            }
            return false;
        }
    }

    public static void CollectLetter()
    {
        ConfigElfInitData elfData = ConfigElfInitData.GetByKey(m_uiCurrentCollectElfId);
        string allLetters = elfData.Letters;
        // Since the lowest missing position is taken, i can only equal the last position once
        // every earlier letter is in, which completes the elf.
        for (int i = 0; i < allLetters.Length; i++)
        {
            if (!m_arrCollectedIndexs.Contains(i))
            {
                m_arrCollectedIndexs.Add(i);
                UIMgr.Get<BaseInGameUI>(UIPage.BaseInGameUI).showCollectLetterIngameUI();
                if (i == allLetters.Length - 1)
                {
                    SkipToNextElf(true);
                }
                break;
            }
        }
        // Saves even when nothing was added because every letter was already collected.
        SaveData();
    }

    /// <summary>
    /// 跳过当前精灵 转到下一个精灵
    /// </summary>
	public static void SkipToNextElf(bool addBox =false)
    {
        m_uiCurrentCollectElfId = NextElfId(m_uiCurrentCollectElfId);
        // The box count is saved at once through GDM, separately from the activity string saved
        // below.
        if(addBox)
        {
            GDM.GameData.m_uiCanGetBoxNum++;
            GDM.SaveGameData();
        }
        //收集进度归零
        m_arrCollectedIndexs.Clear();
        // A result of -1 means the current elf was the last one, so collection stays on it with
        // every position marked done.
        if (m_uiCurrentCollectElfId == -1)
        {
            ConfigElfInitData elfData = ConfigElfInitData.datas[ConfigElfInitData.datas.Length - 1];
            m_uiCurrentCollectElfId = elfData.ElfId;
            string allLetters = elfData.Letters;
            m_arrCollectedIndexs.Clear();
            for (int i = 0; i < allLetters.Length; i++)
            {
                m_arrCollectedIndexs.Add(i);
            }
        }
        SaveData();
    }

    /// <summary>
    /// 获取下一个精灵ID  如果没有返回 -1
    /// </summary>
    /// <param name="elfId">当前精灵ID</param>
    /// <returns></returns>
    public static int NextElfId(int elfId)
    {
        int index = -1;
        // An id that is not found leaves index at -1, so the method returns the first elf's id.
        // With ids 101, 102, 103, an input of 102 gives 103 and 103 gives -1.
        for(int i = 0; i < ConfigElfInitData.datas.Length;i ++)
        {
            if(elfId == ConfigElfInitData.datas[i].ElfId)
            {
                index = i; break;
            }
        }
        if(index != ConfigElfInitData.datas.Length - 1)
        {
            return ConfigElfInitData.datas[index + 1].ElfId;
        }
        else
        {
            return -1;
        }
    }

    //保存数据 注意这个方法要在  BaseDataModel实例化之后才能用
    public static void SaveData()
    {
        int activityID = ActivityManager.Instance.m_uiActivityId;
        string saveData = ToSaveString();
        // Each activity id keeps its own progress string, and a later save replaces the earlier
        // one.
        if (GDM.ActivitySaveData.m_arrActivityData.ContainsKey(activityID))
        {
            GDM.ActivitySaveData.m_arrActivityData[activityID] = saveData;
        }
        else
        {
            GDM.ActivitySaveData.m_arrActivityData.Add(activityID, saveData);
        }
        GDM.SaveActivitySaveData();
    }

    public static bool IsFinishCollectLetterByIndex(int index)
    {
        // Before InitData or SetAsDefault has created the list, every index reports not collected.
        if(m_arrCollectedIndexs != null)
        {
            return m_arrCollectedIndexs.Contains(index);
        }
        else
        {
            return false;
        }
    }

    public static bool CurrentElfFinished
    {
        get
        {
            // Returns true only when every position from 0 to Letters.Length - 1 is in the list,
            // so an empty Letters string counts as finished.
            ConfigElfInitData elfData = ConfigElfInitData.GetByKey(m_uiCurrentCollectElfId);
            string allLetters = elfData.Letters;
            for (int i = 0; i < allLetters.Length; i++)
            {
                if (!m_arrCollectedIndexs.Contains(i))
                {
                    return false;
                }
            }
            return true;
        }
    }

	public static void OnGameOver()
    {}
}
