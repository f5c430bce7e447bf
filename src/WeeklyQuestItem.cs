/*
 * One row of the weekly quest list. Init looks up the quest's task config and reward item and
 * fills in the icon, reward count, title and description. UpdateProgress then shows exactly one of
 * a percentage, a claim button or a claimed marker. Clicking claim asks WeeklyQuestData to pay out
 * and, only if that succeeds, redraws the row as claimed.
 */
using System;
using UnityEngine;

public class WeeklyQuestItem : MonoBehaviour
{
    [SerializeField]
    private UISprite mPrizeIcon;
    [SerializeField]
    private UILabel mPrizeNum;
    [SerializeField]
    private UILabel mTitle;

    [SerializeField]
    private GameObject mGetPrizeBtn;
    [SerializeField]
    private GameObject mHasGotPrize;
    [SerializeField]
    private UILabel mStillWorking;
    [SerializeField]
    private UILabel mDes;

    private int m_dNeedFinishCount;
    private int m_dQuestId;
    private ConfigTask m_kQuestCfg;
    private ConfigTask m_IconName;
    private ConfigItem m_kPrizeItemConfig;
    public void Init(int questId)
    {

        m_dQuestId = questId;
        // Init must run before UpdateProgress, which reads m_kQuestCfg.
        m_kQuestCfg = DailyQuestData.Instance.GetConfigTaskById(questId);
        m_kPrizeItemConfig = getItemConfigById(m_kQuestCfg.TaskRewardId);
        m_IconName = getIconNameConfigById(m_kQuestCfg.IconName);
        // An IconName on the task overrides the reward item's own icon; the sprite then comes from
        // the first task config carrying that IconName.
        if(m_kQuestCfg.IconName != string.Empty)
        {
            mPrizeIcon.spriteName = string.Empty + m_IconName.IconName;
        }
        else
        {
            mPrizeIcon.spriteName = string.Empty + m_kPrizeItemConfig.ItemIcon;
        }
        
        mPrizeNum.text = string.Empty + m_kQuestCfg.TaskRewardNum;
        m_dNeedFinishCount = int.Parse(m_kQuestCfg.ConditionValue);
        // Every "&" in the task name is replaced by the target, so a name "Win & games" with
        // ConditionValue "5" reads "Win 5 games".
        mTitle.text = m_kQuestCfg.TaskName.Replace("&", m_kQuestCfg.ConditionValue);
        mDes.text = m_kQuestCfg.Description;
    }

    public void UpdateProgress(float value, bool hasGotPrize,int currentValue)
    {
        // Clamping means stored progress above 1 still shows as full. Addive quests show a
        // truncated percentage (0.456 shows 45%), and all other quests show only 0% or 100%.
        float ProcessValue = Mathf.Clamp01(value);
        currentValue = currentValue <= int.Parse(m_kQuestCfg.ConditionValue) ? currentValue : int.Parse(m_kQuestCfg.ConditionValue);
        if (m_kQuestCfg.Addive)
        {
            int nShowValue = (int)(ProcessValue * 100);
            mStillWorking.text = nShowValue.ToString() + "%";
        }
        else
        {
            mStillWorking.text = ProcessValue >= 1 ? "100%" : "0%";
        }

        // All three states are hidden first so that exactly one ends up visible: the claimed
        // marker, the claim button or the progress label.
        NGUITools.SetActive(mHasGotPrize, false);
        NGUITools.SetActive(mGetPrizeBtn, false);
        NGUITools.SetActive(mStillWorking.gameObject, false);
        if (ProcessValue >= 1)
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
        foreach (var item in ConfigItem.datas)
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
        foreach (var item in ConfigTask.datas)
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
        if (WeeklyQuestData.Instance.GetQuestPrize(m_dQuestId))
        {
            // Redraws the row as claimed at once, without waiting for the whole list to refresh.
            UpdateProgress(1f, true, int.Parse(m_kQuestCfg.ConditionValue));
            GarfieldDsTrack.CustomEventFlow("task_func", "33005", m_kQuestCfg.TaskID.ToString(), string.Empty);
        }
        
    }

}
