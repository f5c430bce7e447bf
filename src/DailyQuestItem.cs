/*
 * Draws one row of the daily list and claims its reward. Init must run before UpdateProgress,
 * because it loads the task config that both later steps read. UpdateProgress shows exactly one of
 * three states: a percentage, a claim button or a claimed mark. OnClickGetPrize asks
 * DailyQuestData to claim and, on success, redraws the row as claimed and may open the score
 * dialog.
 */
using System;
using UnityEngine;

public class DailyQuestItem : MonoBehaviour
{
    [SerializeField]
    UISprite mPrizeIcon;
    [SerializeField]
    UILabel mPrizeNum;
    [SerializeField]
    UILabel mTitle;
    [SerializeField]
    GameObject mGetPrizeBtn;
    [SerializeField]
    GameObject mHasGotPrize;

    [SerializeField]
    UILabel mStillWorking;
    [SerializeField]
    UILabel mDes;
    private int m_dNeedFinishCount;
    private int m_dQuestId;
    private ConfigTask m_kQuestCfg;
    private ConfigTask m_IconName;
    private ConfigItem m_kPrizeItemConfig;

    public void Init(int questId)
    {
        m_dQuestId = questId;
        m_kQuestCfg = DailyQuestData.Instance.GetConfigTaskById(questId);
        m_kPrizeItemConfig = getItemConfigById(m_kQuestCfg.TaskRewardId);
        // Looks up the first task config with the same IconName and uses that IconName, which is
        // the same string. An empty name falls back to the reward item's own icon.
        m_IconName = getIconNameConfigById(m_kQuestCfg.IconName);
        if (m_kQuestCfg.IconName != string.Empty)
        {
            mPrizeIcon.spriteName = string.Empty + m_IconName.IconName;
        }
        else
        {
            mPrizeIcon.spriteName = string.Empty + m_kPrizeItemConfig.ItemIcon;
        }
        mPrizeNum.text = string.Empty + m_kQuestCfg.TaskRewardNum;
        m_dNeedFinishCount = int.Parse(m_kQuestCfg.ConditionValue);
        // Every "&" in the name is replaced by the target value, so "Win & games" with a target of
        // 5 becomes "Win 5 games".
        mTitle.text = m_kQuestCfg.TaskName.Replace("&", m_kQuestCfg.ConditionValue);
        mDes.text = m_kQuestCfg.Description;
    }

    public void UpdateProgress(float value,bool hasGotPrize,int currentValue)
    {
        float finalValue = Mathf.Clamp01(value);
        DailyQuestData.FinishTaskValue = finalValue;
        currentValue = currentValue <= int.Parse(m_kQuestCfg.ConditionValue) ? currentValue : int.Parse(m_kQuestCfg.ConditionValue);
        // Additive tasks show a truncated percentage, so 0.456 shows 45%. Other tasks show only 0%
        // or 100%.
        if (m_kQuestCfg.Addive)//累加任务
        {
            int progess = (int)(finalValue * 100);
            mStillWorking.text = progess + "%" ;
        }
        else
        {
            if (finalValue >= 1f)
            { mStillWorking.text = "100%"; }
            else
            { mStillWorking.text = "0%"; }
        }

        // All three states are hidden first, so exactly one is visible afterwards; the percentage
        // label appears only while the task is unfinished.
        NGUITools.SetActive(mHasGotPrize, false);
        NGUITools.SetActive(mGetPrizeBtn, false);
        NGUITools.SetActive(mStillWorking.gameObject, false);

        if (finalValue >= 1f)
        {
            if (hasGotPrize)
            {
                NGUITools.SetActive(mHasGotPrize, true);
            }
            else
            {
                NGUITools.SetActive(mGetPrizeBtn, true);
            }
        }
        else
        {
            NGUITools.SetActive(mStillWorking.gameObject, true);
        }
    }

    private ConfigItem getItemConfigById(int itemId)
    {
        ConfigItem[] cfgItemArray = ConfigItem.datas;
        foreach (ConfigItem item in cfgItemArray)
        {
            if (item.ItemId == itemId)
            {
                return item;
            }
        }
        return null;
    }

    private ConfigTask getIconNameConfigById(string name)
    {
        ConfigTask[] names = ConfigTask.datas;
        foreach (var item in names)
        {
            if (item.IconName == name)
            {
                return item;
            }
        }
        return null;
    }

    public void OnClickGetPrize()
    {
        if (DailyQuestData.Instance.GetQuestPrize(m_dQuestId))
        {
            // Redraws the row as full and claimed without reading the save data again.
            UpdateProgress(1f, true, int.Parse(m_kQuestCfg.ConditionValue));
            GarfieldDsTrack.CustomEventFlow("task_func", "33005", m_kQuestCfg.TaskID.ToString(), string.Empty);    
        
            // Marks the daily claim for the score dialog before asking whether that dialog should
            // open from the task page.
            ScoreDialog.SetTakeDailyTask();
            if (ScoreDialog.IsOpenScore(eScoreOpenPage.Task))
            {
                UIMgr.Get<ScoreDialog>(UIPage.ScoreDialog).Open();
            }
        }
    }
}
