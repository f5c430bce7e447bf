/*
 * The quest window: the daily and the weekly quest panels, one shown at a time under two tabs.
 * While the window is shown it redraws the panel on every change of either quest list.
 */
using UnityEngine;

public class ActivityUI : BaseUI
{
    [SerializeField]
    DailyQuestUIMgr mDailyQuest;
    [SerializeField]
    WeeklyQuestUIMgr mWeeklyQuest;

    void OnEnable()
    {
        DailyQuestData.Instance.m_OnQuestDataChanged += UpdateUILater;
        WeeklyQuestData.Instance.m_OnQuestDataChanged += UpdateUILater;
    }

    void OnDisable()
    {
        DailyQuestData.Instance.m_OnQuestDataChanged -= UpdateUILater;
        WeeklyQuestData.Instance.m_OnQuestDataChanged -= UpdateUILater;
    }

    // Redraws after the clicked row has marked itself claimed, so that each row shows its own quest.
    void UpdateUILater()
    {
        Invoke("UpdateUI", 0f);
    }

    public override void Open()
    {
        base.Open();
        OnClickDaily();
    }

    public override void UpdateUI()
    {
        if (mDailyQuest.gameObject.activeSelf)
        {
            mDailyQuest.UpdateUI();
        }
        if (mWeeklyQuest.gameObject.activeSelf)
        {
            mWeeklyQuest.UpdateUI();
        }
    }

    public void OnClickDaily()
    {
        mWeeklyQuest.gameObject.SetActive(false);
        mDailyQuest.gameObject.SetActive(true);
        mDailyQuest.Open();
    }

    public void OnClickWeekly()
    {
        mDailyQuest.gameObject.SetActive(false);
        mWeeklyQuest.gameObject.SetActive(true);
        mWeeklyQuest.Open();
    }

    public void OnClickCloseBtn()
    {
        Close();
    }
}
