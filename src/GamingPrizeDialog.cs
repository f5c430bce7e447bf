/*
 * Shows the reward banner for a finished in-run goal. It fills the text, amount and icon, then
 * slides from the start point to the stay point in 0.5 s, waits 2 s, slides to the end point in
 * 0.2 s, hides itself and calls the optional callback. Calling Show again stops the running slide
 * and restarts it.
 */
using UnityEngine;
using System.Collections;

public class GamingPrizeDialog : MonoBehaviour
{
    [SerializeField]
    private UILabel mPrizeTips;
    [SerializeField]
    private UISprite mPrizeIcon;
    [SerializeField]
    private UILabel mPrizeNum;
    [SerializeField]
    private Transform mTargetPrizeIcon;

    [SerializeField]
    private Transform mMoveStartPos;
    [SerializeField]
    private Transform mMoveEndPos;
    [SerializeField]
    private Transform mMoveStayPos;

    float dFlyInTime = 0.5f;
    float dWaitTime = 2.0f;
    float dFlyOutTime = 0.2f;

    public void Show(ConfigGamingTask gamingTask, System.Action OnHideFinish = null)
    {
        NGUITools.SetActive(gameObject, true);
        StopAllCoroutines();

        // Friend goals name the friend that was beaten; score goals show the target score.
        mPrizeTips.text = !gamingTask.m_bFriendTask ?
            (string.Empty + gamingTask.ConditionValue + "分奖励:") :
            ("超越" + gamingTask.m_kFriendData.nickname + "奖励");
        mPrizeNum.text = string.Empty + gamingTask.m_kConfigTask.TaskRewardNum;

        ConfigItem cfgItem = ConfigItem.GetByKey(gamingTask.m_kConfigTask.TaskRewardId);

        if (cfgItem != null)
        {
            mPrizeIcon.spriteName = cfgItem.ItemIcon;
        }

        StopAllCoroutines();
        // When the dialog is not active in the hierarchy no coroutine starts, so the callback
        // never runs.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(MoveInPrizeDialog(OnHideFinish));
        }
    }

    IEnumerator MoveInPrizeDialog(System.Action OnHideFinish)
    {
        Vector3 startPos = mMoveStartPos.transform.localPosition;
        Vector3 endPos = mMoveStayPos.transform.localPosition;
        float startTime = Time.time;
        while (Time.time - startTime <= dFlyInTime)
        {
            // Example: 0.25 s into the 0.5 s fly-in the ratio is 0.5, placing the banner halfway.
            // The loop ends without snapping to the stay point.
            float dRatio = (Time.time - startTime) / dFlyInTime;

            transform.localPosition = Vector3.Lerp(startPos, endPos, dRatio);
            yield return 0;
        }

        yield return new WaitForSeconds(dWaitTime);

        startPos = mMoveStayPos.transform.localPosition;
        endPos = mMoveEndPos.transform.localPosition;
        startTime = Time.time;
        while (Time.time - startTime <= dFlyOutTime)
        {
            float dRatio = (Time.time - startTime) / dFlyOutTime;

            transform.localPosition = Vector3.Lerp(startPos, endPos, dRatio);
            yield return 0;
        }

        // The callback runs only after the dialog is hidden, and the next goal depends on it.
        DisableGamingPrizeDialog();
        if (OnHideFinish != null)
        {
            OnHideFinish();
        }
    }

    public void DisableGamingPrizeDialog()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
