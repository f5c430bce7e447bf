/*
 * Goal banner for the current in-run target. show stores the reward and target, shows either the
 * friend's name or the reward icon with its count, resets to the off-screen point and slides in
 * over 0.3 s. UpdateScore shows the points still needed. hide slides out over 0.2 s, deactivates
 * the banner and then calls the callback that leads to the prize dialog.
 */
using UnityEngine;
using System.Collections;

public class NewGamingTaskUIDialog : MonoBehaviour
{
    private const float MOVE_IN_TIME = 0.3f;
    private const float MOVE_OUT_TIME = 0.2f;

    [SerializeField]
    private UILabel m_kRestDistance;
    [SerializeField]
    private UISprite mPrizeIcon;    //icon图标
    [SerializeField]
    private UILabel m_kPrizeLabel;  //个数
    [SerializeField]
    private Transform mOutPosTran;
    [SerializeField]
    private Transform mStayPosTran;

    private int m_dPrizeId;
    private int m_dPrizeNum;
    private int m_dConditionVal;
    private int m_dLastConditionVal;

    public void show(ConfigGamingTask kGamingTaskItem)
    {
        m_dPrizeId = kGamingTaskItem.m_kConfigTask.TaskRewardId;
        m_dPrizeNum = kGamingTaskItem.m_kConfigTask.TaskRewardNum;
        m_dConditionVal = kGamingTaskItem.ConditionValue;
        NGUITools.SetActive(gameObject, true);
        if (kGamingTaskItem.m_bFriendTask)
        {
            m_kPrizeLabel.text = kGamingTaskItem.m_kFriendData.nickname;
        }
        else
        {
            AtlasManager.s_Instance.SetItemIconById(m_dPrizeId,
                mPrizeIcon, false);
            ConfigItem cfgItem = ConfigItem.GetByKey(m_dPrizeId);
            m_kPrizeLabel.text = "x" + m_dPrizeNum;
        }
        // Starting from the off-screen point means a repeated show always slides in from outside.
        transform.localPosition = mOutPosTran.transform.localPosition;

        // Stops a running move-out too, in which case that move-out's callback never fires.
        StopAllCoroutines();
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine("StartMoveIn");
        }
    }

    IEnumerator StartMoveIn()
    {
        Vector3 startPos = mOutPosTran.transform.localPosition;
        Vector3 endPos = mStayPosTran.transform.localPosition;
        float startTime = Time.time;
        while (Time.time - startTime <= MOVE_IN_TIME)
        {
            float dRatio = (Time.time - startTime) / MOVE_IN_TIME;
            transform.localPosition = Vector3.Lerp(startPos, endPos, dRatio);
            yield return 0;
        }
        // Snaps to the exact end point, since the loop's last ratio can fall short of 1.
        transform.localPosition = endPos;
    }



    public void UpdateScore(int dScore)
    {
        // Example: a target of 1000 with a score of 640 shows "360".
        m_kRestDistance.text = string.Empty + (m_dConditionVal - dScore);
    }

    public void hide(System.Action onHideFinish = null)
    {
        StopAllCoroutines();
        // When the banner is inactive no coroutine starts and onHideFinish is never called.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(StartMoveOut(onHideFinish));
        }
    }

    IEnumerator StartMoveOut(System.Action onHideFinish)
    {
        Vector3 startPos = mStayPosTran.transform.localPosition;
        Vector3 endPos = mOutPosTran.transform.localPosition;
        float startTime = Time.time;
        while (Time.time - startTime <= MOVE_OUT_TIME)
        {
            float dRatio = (Time.time - startTime) / MOVE_OUT_TIME;
            transform.localPosition = Vector3.Lerp(startPos, endPos, dRatio);
            yield return 0;
        }
        transform.localPosition = endPos;
        NGUITools.SetActive(gameObject, false);
        if (onHideFinish != null)
        {
            onHideFinish();
        }
    }
}
