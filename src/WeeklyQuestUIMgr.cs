/*
 * Weekly quest panel. Awake creates six row prefabs under the grid once, and UpdateUI sorts the
 * saved quest list and binds each quest to the row at the same index. The reroll button goes
 * through WeeklyQuestData.RefreshQuest. On success it redraws the list; on failure with no rerolls
 * left it shows a notice.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WeeklyQuestUIMgr : MonoBehaviour
{
	[SerializeField]
	private UIGrid mGrid;
	private List<WeeklyQuestItem> mWeeklyItemList;
	private string WeeklyItemPrefabPath = "Prefabs/UI/WeeklyQuest/WeeklyQuestItem";

	[SerializeField]
	private UILabel mWeeklyQuestRefreshNum;
	[SerializeField]
	private UILabel mWeeklyQuestRefreshPrice;

	private void Awake()
	{
		mWeeklyQuestRefreshPrice.text = string.Empty + WeeklyQuestData.WEEKLY_REFRESH_PRICE;
		mWeeklyItemList = new List<WeeklyQuestItem>();
		// Creates one row per quest slot, once for the panel's lifetime; UpdateUI reuses these
		// rows instead of creating new ones.
		for (int i = 0; i < WeeklyQuestData.WEEKLY_TOTAL_QUEST_NUM; i++)
		{
			GameObject itemGo = NGUITools.AddChild(mGrid.gameObject, Resources.Load(WeeklyItemPrefabPath, typeof(GameObject)) as GameObject);
			WeeklyQuestItem item = itemGo.GetComponent<WeeklyQuestItem>();
			mWeeklyItemList.Add(item);
		}
		mGrid.repositionNow = true;
	}

	public void Open()
	{
		DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.PlayerLeave,108);
		UpdateUI();
	}

	public void UpdateUI()
	{
		// Shows the rerolls left, e.g. 4 allowed with 1 used shows 3.
		mWeeklyQuestRefreshNum.text = string.Empty + (WeeklyQuestData.WEEKLY_REFRESH_QUEST_NUM - GDM.WeeklyQuestSaveData.m_uiCurrentRefreshNum);
        var weeklyQuestListTemp = GDM.WeeklyQuestSaveData.m_curQuestList;
        // Sorts the saved list in place, so the stored order changes too. Claimed quests move to
        // the end, then higher progress comes first, then the higher questId.
        weeklyQuestListTemp.Sort((WeeklyQuestItemSaveData x, WeeklyQuestItemSaveData y) =>
        {
            if (x.hasGotPrize == true && y.hasGotPrize == false)
            {
                return 1;
            }
            else if (y.hasGotPrize == true && x.hasGotPrize == false)
            {
                return -1;
            }
            else if (y.currentProgress != x.currentProgress)
            {
                // Mathf.Sign yields ±1 so that a small float difference such as 0.05 isn't
                // truncated to 0.
                return (int)Mathf.Sign(y.currentProgress - x.currentProgress);
            }
            else
            {
                return y.questId - x.questId;
            }
        });

        WeeklyQuestItem item = null;
		WeeklyQuestItemSaveData itemData = null;
		for (int i = 0; i < weeklyQuestListTemp.Count; i++)
		{
            itemData = weeklyQuestListTemp[i];
            item = mWeeklyItemList[i];
			item.Init(itemData.questId);
			item.UpdateProgress(itemData.currentProgress, itemData.hasGotPrize,itemData.currentValue);
		}
	}

	public void OnClickRefresh()
	{
		WeeklyQuestData.Instance.RefreshQuest((bool obj) =>
		{
			if (obj == true)
			{
				
				UpdateUI();
			}
			else
			{
				// A failed reroll with rerolls still left means the payment failed, and this
				// handler shows no dialog for that case.
				if (GDM.WeeklyQuestSaveData.m_uiCurrentRefreshNum >= WeeklyQuestData.WEEKLY_REFRESH_QUEST_NUM)
				{
					UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("今日刷新次数已用完", "提示", "确定",null, DialogMood.Common);
				}
			}
		});
	}
}
