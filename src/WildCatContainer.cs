/*
 * Holds the wild cat of the run's opening. StartMoveThiefThread sends it running ahead of the
 * runner for a few seconds, after which it is hidden again.
 */
using System.Collections;
using UnityEngine;

public class WildCatContainer : SingletonOnAwake<WildCatContainer>
{
    private const float THIEF_RUN_TIME = 6f;            // 野猫逃跑时间
    private const float THIEF_SPEED = 14f;

    public WildCatBehaviour WildCatChar;

    private Coroutine m_kMoveThread;

    public override void Awake()
    {
        base.Awake();
        if (WildCatChar == null)
        {
            WildCatChar = GetComponentInChildren<WildCatBehaviour>(true);
        }
    }

    public void StartMoveThiefThread()
    {
        if (WildCatChar == null)
        {
            return;
        }
        if (m_kMoveThread != null)
        {
            StopCoroutine(m_kMoveThread);
        }
        m_kMoveThread = StartCoroutine(MoveThiefThread());
    }

    private IEnumerator MoveThiefThread()
    {
        WildCatChar.gameObject.SetActive(true);
        float dTime = 0;
        while (dTime < THIEF_RUN_TIME)
        {
            dTime += Time.deltaTime;
            WildCatChar.Run(THIEF_SPEED * Time.deltaTime, new Vector3(0, 0, -1));
            yield return null;
        }
        WildCatChar.gameObject.SetActive(false);
        m_kMoveThread = null;
    }
}
