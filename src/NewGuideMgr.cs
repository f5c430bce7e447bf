/*
 * Keeps the new-player guides' progress: which guide types the player has finished. The record is
 * kept in PlayerPrefs, one key per guide type. The guides are the ConfigNewGuideGroup rows (a
 * group's ID is its EnumGuideType); a new player goes through the unfinished ones in ID order,
 * one step (ConfigNewGuideStep) after another, and the last step finishes the guide.
 */
using UnityEngine;

public class NewGuideMgr
{
    private const string FINISH_KEY = "NewGuideFinish_";
    private static NewGuideMgr _instance;

    public static NewGuideMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new NewGuideMgr();
            }
            return _instance;
        }
    }

    private ConfigNewGuideGroup m_kCurrentGroup;
    private int m_iCurrentStepIndex;

    /// <summary>
    /// A guide type with no ConfigNewGuideGroup row has nothing to go through: it counts as finished.
    /// </summary>
    public bool IsFinishNewGuide(EnumGuideType type)
    {
        return PlayerPrefs.GetInt(FINISH_KEY + (int)type, 0) == 1
            || ConfigNewGuideGroup.map == null || !ConfigNewGuideGroup.map.ContainsKey((int)type);
    }

    /// <summary>
    /// True while the guide of this type is the one running; for Max, while any guide runs.
    /// </summary>
    public bool IsTriggerNewGuide(EnumGuideType type)
    {
        ConfigNewGuideGroup kGroup = CurrentGroup;
        if (kGroup == null)
        {
            return false;
        }
        return type == EnumGuideType.Max || kGroup.ID == (int)type;
    }

    /// <summary>
    /// The step of the running guide the player is at; null when no guide runs.
    /// </summary>
    public ConfigNewGuideStep GetCurrentConfig()
    {
        ConfigNewGuideGroup kGroup = CurrentGroup;
        if (kGroup == null || kGroup.Steps == null || m_iCurrentStepIndex >= kGroup.Steps.Length
            || ConfigNewGuideStep.map == null)
        {
            return null;
        }
        ConfigNewGuideStep kStep;
        ConfigNewGuideStep.map.TryGetValue(kGroup.Steps[m_iCurrentStepIndex], out kStep);
        return kStep;
    }

    /// <summary>
    /// On to the running guide's next step; past its last step the guide is finished.
    /// </summary>
    public void MoveNextStep()
    {
        ConfigNewGuideGroup kGroup = CurrentGroup;
        if (kGroup == null)
        {
            return;
        }
        m_iCurrentStepIndex++;
        if (kGroup.Steps == null || m_iCurrentStepIndex >= kGroup.Steps.Length)
        {
            PlayerPrefs.SetInt(FINISH_KEY + kGroup.ID, 1);
            PlayerPrefs.Save();
            m_kCurrentGroup = null;
            m_iCurrentStepIndex = 0;
        }
    }

    /// <summary>
    /// The running guide: the unfinished guide group with the lowest ID.
    /// </summary>
    private ConfigNewGuideGroup CurrentGroup
    {
        get
        {
            if (m_kCurrentGroup != null)
            {
                return m_kCurrentGroup;
            }
            ConfigNewGuideGroup[] arrGroups = ConfigNewGuideGroup.datas;
            if (arrGroups == null)
            {
                return null;
            }
            for (int i = 0; i < arrGroups.Length; i++)
            {
                ConfigNewGuideGroup kGroup = arrGroups[i];
                if (kGroup != null && !IsFinishNewGuide((EnumGuideType)kGroup.ID)
                    && (m_kCurrentGroup == null || kGroup.ID < m_kCurrentGroup.ID))
                {
                    m_kCurrentGroup = kGroup;
                }
            }
            m_iCurrentStepIndex = 0;
            return m_kCurrentGroup;
        }
    }
}
