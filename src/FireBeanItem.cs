/*
 * One fired bean: it flies forward along its own forward axis at a fixed speed while gravity bends
 * its height (a parabola that lands back at its start height after the forward time), reports
 * the end of that flight, and can then be sent back to a target over a time after a delay.
 */
using System;
using UnityEngine;

public class FireBeanItem : MonoBehaviour
{
    private float m_dVelocityY;
    private float m_dForwardSpeed;
    private float m_dGravity;
    private float m_dForwardTime;
    private float m_dTime;
    private Vector3 m_vctStartPos;
    private Vector3 m_vctForward;
    private Action<FireBeanItem> m_kOnMoveEnd;
    private bool m_bMoving;

    private Transform m_kFlyTarget;
    private float m_dFlyBackTime;
    private float m_dFlyBackDelay;
    private Vector3 m_vctFlyBackStart;
    private Action<FireBeanItem> m_kOnFlyBackEnd;
    private bool m_bFlyingBack;

    public void SetMoveParam(float dVelocityY, float dForwardSpeed, float dGravity, float dForwardTime, Action<FireBeanItem> kOnMoveEnd)
    {
        m_dVelocityY = dVelocityY;
        m_dForwardSpeed = dForwardSpeed;
        m_dGravity = dGravity;
        m_dForwardTime = dForwardTime;
        m_kOnMoveEnd = kOnMoveEnd;
        m_vctStartPos = transform.position;
        m_vctForward = transform.forward;
        m_dTime = 0;
        m_bMoving = true;
        m_bFlyingBack = false;
    }

    /// <summary>
    /// After dDelay seconds, flies to kTarget in dFlyTime seconds, then calls kOnFinish.
    /// </summary>
    public void FlyToHero(Transform kTarget, float dFlyTime, float dDelay, Action<FireBeanItem> kOnFinish)
    {
        m_kFlyTarget = kTarget;
        m_dFlyBackTime = dFlyTime;
        m_dFlyBackDelay = dDelay;
        m_kOnFlyBackEnd = kOnFinish;
        m_dTime = 0;
        m_bMoving = false;
        m_bFlyingBack = true;
        m_vctFlyBackStart = transform.position;
    }

    void Update()
    {
        if (m_bMoving)
        {
            m_dTime = Mathf.Min(m_dTime + Time.deltaTime, m_dForwardTime);
            float dY = m_dVelocityY * m_dTime + m_dGravity * m_dTime * m_dTime / 2;
            transform.position = m_vctStartPos + m_vctForward * m_dForwardSpeed * m_dTime + Vector3.up * dY;
            if (m_dTime >= m_dForwardTime)
            {
                m_bMoving = false;
                if (m_kOnMoveEnd != null)
                {
                    m_kOnMoveEnd(this);
                }
            }
        }
        else if (m_bFlyingBack)
        {
            m_dTime += Time.deltaTime;
            if (m_dTime < m_dFlyBackDelay)
            {
                m_vctFlyBackStart = transform.position;
                return;
            }
            float dRatio = m_dFlyBackTime > 0 ? Mathf.Clamp01((m_dTime - m_dFlyBackDelay) / m_dFlyBackTime) : 1;
            Vector3 vctTarget = m_kFlyTarget != null ? m_kFlyTarget.position : m_vctFlyBackStart;
            transform.position = Vector3.Lerp(m_vctFlyBackStart, vctTarget, dRatio);
            if (dRatio >= 1)
            {
                m_bFlyingBack = false;
                if (m_kOnFlyBackEnd != null)
                {
                    m_kOnFlyBackEnd(this);
                }
            }
        }
    }
}
