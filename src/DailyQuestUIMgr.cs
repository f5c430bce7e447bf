/*
 * Runs the daily task screen. Awake creates a fixed set of rows once. UpdateUI sorts the saved
 * task list in place and binds each task to the row at the same position. Open reports the visit
 * and redraws. OnClickRefresh asks for a reroll, redraws on success, and explains the daily cap
 * when the reroll fails.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyQuestUIMgr : MonoBehaviour
{
    [SerializeField]
    UIGrid mGrid;

    List<DailyQuestItem> mDailyItemList;
    string DailyItemPrefabPath = "Prefabs/UI/DailyQuest/DailyQuestItem";
    [SerializeField]
    UILabel mDailyQuestRefreshNum;
    [SerializeField]
    UILabel mDailyQuestRefreshPrice;
    
    void Awake()
    {
        mDailyQuestRefreshPrice.text = string.Empty + DailyQuestData.DAILY_REFRESH_PRICE;
        mDailyItemList = new List<DailyQuestItem>();
        //实例化对象
        for (int i = 0; i < DailyQuestData.DAILY_TOTAL_QUEST_NUM; i++)
        {
            // Rows are created once at the full daily count; UpdateUI indexes them by list
            // position, so the task list must not be longer.
            GameObject item = NGUITools.AddChild(mGrid.gameObject, Resources.Load(DailyItemPrefabPath, typeof(GameObject)) as GameObject);
            DailyQuestItem luckyItem = item.GetComponent<DailyQuestItem>();
            mDailyItemList.Add(luckyItem);
        }
        mGrid.repositionNow = true;

    }

    public void Open()
    {
        //功能触达:任务
        DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.PlayerLeave,104);
        UpdateUI();
    }

    public void UpdateUI()
    {
        // Shows the rerolls left: 3 minus 1 used shows 2.
        mDailyQuestRefreshNum.text = string.Empty + (DailyQuestData.DAILY_REFRESH_QUEST_NUM - GDM.DailyQuestSaveData.m_uiCurrentRefreshNum);
        
        //排序
        List<DailyQuestItemSaveData> dataList = GDM.DailyQuestSaveData.m_curQuestList;
        // Sorts the shared save list itself: unclaimed before claimed, then higher progress first,
        // then higher id first. An unclaimed task at 0.5 with id 7 comes before an unclaimed task
        // at 0.2 with id 9.
        dataList.Sort((DailyQuestItemSaveData x, DailyQuestItemSaveData y) =>
        {
            if (x.hasGotPrize != y.hasGotPrize)
            {
                return x.hasGotPrize ? 1 : -1;
            }
            return y.currentProgress != x.currentProgress ? (int)Mathf.Sign(y.currentProgress - x.currentProgress) : y.questId - x.questId;
        });

        //更新
        DailyQuestItem item;
        DailyQuestItemSaveData data;
        for (int i = 0; i < dataList.Count; i++)
        {
            data = dataList[i];
            item = mDailyItemList[i];
            item.Init(data.questId);
            item.UpdateProgress(data.currentProgress, data.hasGotPrize,data.currentValue);
        }
    }

    public void OnClickRefresh()
    {
        DailyQuestData.Instance.RefreshQuest((bool obj) =>
        {
            if (obj)
            {
                UpdateUI();
            }
            else
            {
                // A failure while still under the cap means the item deduction failed; no message
                // is shown here for that case.
                if (GDM.DailyQuestSaveData.m_uiCurrentRefreshNum >= DailyQuestData.DAILY_REFRESH_QUEST_NUM)
                {
                    UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("今日刷新次数已用完", "提示", "确定", null, DialogMood.Common);
                }
                //道具不足
            }
        });
    }
}
