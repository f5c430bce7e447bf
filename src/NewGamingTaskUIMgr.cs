/*
 * Runs the in-run goal chain: showCurrentTask shows the goal at GamingTaskData.CurrentTaskIndex.
 * UpdateScore compares the raw score with it. Reaching the goal grants the reward, advances the
 * index and hides the goal banner, whose callback opens the prize dialog. When that dialog
 * finishes, showCurrentTask shows the next goal, and bHiding blocks new completions until then.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewGamingTaskUIMgr : MonoBehaviour
{
    [SerializeField]
    private GamingPrizeDialog mGamingPrizeDialog;
    [SerializeField]
    private NewGamingTaskUIDialog mGamingTaskUIDialog;

    /// <summary>
    /// True between completing a goal and showing the next one, so score updates during the
    /// animations cannot complete the next goal early.
    /// </summary>
    private bool bHiding = false;


    public void SetActive(bool active)
    {
        NGUITools.SetActive(mGamingPrizeDialog.gameObject, active);
        NGUITools.SetActive(mGamingTaskUIDialog.gameObject, active);
    }

    public void OnStartGame()
    {
        bool flag = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);
        if (flag)
        {
            return;
        }
        showCurrentTask();
    }

    private void showCurrentTask()
    {        
        int index = GamingTaskData.CurrentTaskIndex;
        List<ConfigGamingTask> mGamingTaskDataList = GamingTaskData.mGamingTaskDataList;
        // Past the last goal the banner is hidden and nothing more is shown.
        if (index >= mGamingTaskDataList.Count)
        {            
            NGUITools.SetActive(mGamingTaskUIDialog.gameObject, false);
            return;
        }

        //显示下一个目标
        ConfigGamingTask currentTask = mGamingTaskDataList[index];
        int lastDis = 0;
        if (GamingTaskData.CurrentTaskIndex > 0)
        {
            lastDis = mGamingTaskDataList[index - 1].ConditionValue;
        }
        mGamingTaskUIDialog.show(mGamingTaskDataList[index]);
        mGamingPrizeDialog.DisableGamingPrizeDialog();
        // Checks the current score at once, so a goal that is already met completes without
        // waiting for the next score change.
        UpdateScore(GameRoundInfo.Score.Value);
        bHiding = false;
    }

    public void UpdateScore(float dScore)
    {
        if (GamingTaskData.CurrentTaskIndex >= GamingTaskData.mGamingTaskDataList.Count)
        {
            return;
        }
        if(dScore >= GamingTaskData.mGamingTaskDataList[GamingTaskData.CurrentTaskIndex].ConditionValue)
        {
            if (!bHiding)
            {
                int index = GamingTaskData.CurrentTaskIndex;
                List<ConfigGamingTask> mGamingTaskDataList = GamingTaskData.mGamingTaskDataList;
                ConfigGamingTask mCurrentTask = mGamingTaskDataList[index];
                // The reward is granted and saved right away, before the animations; the index then
                // moves forward so the next goal is shown after the prize dialog closes.
                PlayerItemManager.AddItem(mCurrentTask.m_kConfigTask.TaskRewardId,
                    mCurrentTask.m_kConfigTask.TaskRewardNum,
                    FlowReason.FinishTask);
                GDM.SaveGameData();
                mGamingTaskUIDialog.hide(() =>
                {
                    mGamingPrizeDialog.Show(mCurrentTask, OnHidePrizeDialogFinish);
                });


                GamingTaskData.CurrentTaskIndex++;
                bHiding = true;
            }
        }
        else {
            // Only reached while the goal is unmet, so the remaining count shown is always
            // positive.
            mGamingTaskUIDialog.UpdateScore((int)dScore);
        }
    }

    private void OnHidePrizeDialogFinish()
    {
        showCurrentTask();
    }
}
