/*
 * The wild cat (the thief the runner chases at the start of a run): it runs ahead on the track
 * at the run speed and jumps when its animator enters the Jump state (WildCatStateMachine).
 */
using UnityEngine;

public class WildCatBehaviour : MonoBehaviour
{
    public static float m_staticJumpHeight = 2.5f;
    private const float GRAVITY = -40f;

    private float m_dOffsetY;
    private float m_dVelocityY;

    public void OnJump(float dHeight)
    {
        if (m_dOffsetY <= 0)
        {
            m_dVelocityY = (float)System.Math.Sqrt(-2 * GRAVITY * dHeight);
        }
    }

    /// <summary>
    /// One frame of running dDistance along vctForward, with the jump height on top.
    /// </summary>
    public void Run(float dDistance, Vector3 vctForward)
    {
        if (m_dOffsetY > 0 || m_dVelocityY > 0)
        {
            m_dVelocityY += GRAVITY * Time.deltaTime;
            float dNewOffset = Mathf.Max(0, m_dOffsetY + m_dVelocityY * Time.deltaTime);
            if (dNewOffset <= 0)
            {
                m_dVelocityY = 0;
            }
            transform.position += Vector3.up * (dNewOffset - m_dOffsetY);
            m_dOffsetY = dNewOffset;
        }
        transform.position += vctForward * dDistance;
        if (vctForward != Vector3.zero)
        {
            transform.rotation = Quaternion.LookRotation(vctForward);
        }
    }
}
