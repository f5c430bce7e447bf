/*
 * Red-packet counter banner. show resets it off-screen, sets the icon for a non-zero item id and
 * slides in over 0.3 s only when the count is non-zero. m_bShowed turns true when the slide
 * finishes. UpdateScore writes the count, and hide slides out over 0.2 s and deactivates the
 * banner.
 */
using UnityEngine;
using System.Collections;

public class RedPacketUIDialog : MonoBehaviour
{
    private const float MOVE_IN_TIME = 0.3f;
    private const float MOVE_OUT_TIME = 0.2f;

    [SerializeField]
    private UILabel m_RedPacketCountLabel;
    [SerializeField]
    private UISprite m_Icon;    //icon图标 
    [SerializeField]
    private Transform mOutPosTran;
    [SerializeField]
    private Transform mStayPosTran;

    private bool m_bShowed;

    public void show(int itemId, int itemNum)
    {
        transform.localPosition = mOutPosTran.transform.localPosition;
        // Stays false until the move-in coroutine reaches the stay point.
        m_bShowed = false;
        if (itemId != 0)
        {
            AtlasManager.s_Instance.SetItemIconById(itemId,
                m_Icon, false);
        }
        // A count of 0 leaves the banner off-screen and m_bShowed false.
        if (itemNum != 0)
        {
            StopAllCoroutines();
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine("StartMoveIn");
            }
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
        transform.localPosition = endPos;
        m_bShowed = true;
    }

    public void UpdateScore(int newScore)
    {
        m_RedPacketCountLabel.text = string.Empty + newScore;
    }

    IEnumerator StartMoveOut()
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
        // The final snap covers the last frame's ratio falling short of 1 before the banner is
        // deactivated.
        transform.localPosition = endPos;
        NGUITools.SetActive(gameObject, false);
    }

    public void hide()
    {
        StopAllCoroutines();
        // When inactive, hide only stops coroutines and leaves the position unchanged.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(StartMoveOut());
        }
    }
}
