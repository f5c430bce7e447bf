/*
 * The game camera. The game modes hand it a point to follow and the running direction each frame
 * (UpdateFollowTrans); it stands mZDistance behind that point and mHDistance above it, looking at
 * it. LerpCamera eases it from where it is into that place over a time; Shake shakes it for a
 * moment. mStopFollowTrans holds it where it is.
 */
using UnityEngine;

public class CameraController : SingletonOnAwake<CameraController>
{
    private const float SHAKE_TIME = 0.4f;
    private const float SHAKE_AMPLITUDE = 0.3f;

    public Camera mCamera;
    [HideInInspector]
    public Transform mFollowTrans;
    public float DefaultZDistance = 6f;
    public float DefaultHDistance = 3f;
    [HideInInspector]
    public float mZDistance;
    [HideInInspector]
    public float mHDistance;
    [HideInInspector]
    public bool mStopFollowTrans;

    private Vector3 m_vctBasePos;
    private float m_dLerpStartTime;
    private float m_dLerpDuration;
    private Vector3 m_vctLerpStartPos;
    private Quaternion m_kLerpStartRotation;
    private float m_dShakeRestTime;

    public Transform CacheTransform
    {
        get { return mCacheTransform; }
    }

    public override void Awake()
    {
        base.Awake();
        if (mCamera == null)
        {
            mCamera = GetComponent<Camera>();
        }
        mZDistance = DefaultZDistance;
        mHDistance = DefaultHDistance;
        if (mFollowTrans == null)
        {
            mFollowTrans = new GameObject("CameraFollowTrans").transform;
        }
        m_vctBasePos = mCacheTransform.position;
    }

    /// <summary>
    /// Moves the followed point to vctFollowPos, facing vctForward, and the camera after it.
    /// dRatio (how high the runner is, 0 to 1) raises the camera a little more.
    /// </summary>
    public void UpdateFollowTrans(Vector3 vctFollowPos, Vector3 vctForward, float dRatio = 0)
    {
        mFollowTrans.position = vctFollowPos;
        if (vctForward != Vector3.zero)
        {
            mFollowTrans.rotation = Quaternion.LookRotation(vctForward);
        }
        if (mStopFollowTrans)
        {
            return;
        }

        Vector3 vctTargetPos = vctFollowPos - mFollowTrans.forward * mZDistance + Vector3.up * (mHDistance + dRatio);
        Quaternion kTargetRotation = Quaternion.LookRotation(vctFollowPos - vctTargetPos);
        if (m_dLerpDuration > 0)
        {
            float dLerp = (Time.time - m_dLerpStartTime) / m_dLerpDuration;
            if (dLerp >= 1)
            {
                m_dLerpDuration = 0;
            }
            else
            {
                // The look direction eases the same way as the position.
                Vector3 vctStartLook = m_kLerpStartRotation * Vector3.forward;
                Vector3 vctLook = Vector3.Lerp(vctStartLook, kTargetRotation * Vector3.forward, dLerp);
                vctTargetPos = Vector3.Lerp(m_vctLerpStartPos, vctTargetPos, dLerp);
                if (vctLook != Vector3.zero)
                {
                    kTargetRotation = Quaternion.LookRotation(vctLook);
                }
            }
        }
        m_vctBasePos = vctTargetPos;
        mCacheTransform.position = vctTargetPos;
        mCacheTransform.rotation = kTargetRotation;
    }

    /// <summary>
    /// The next dDuration seconds of following ease in from the camera's present place.
    /// </summary>
    public void LerpCamera(float dDuration)
    {
        m_vctLerpStartPos = mCacheTransform.position;
        m_kLerpStartRotation = mCacheTransform.rotation;
        m_dLerpStartTime = Time.time;
        m_dLerpDuration = dDuration;
    }

    public void Shake()
    {
        m_vctBasePos = mCacheTransform.position;
        m_dShakeRestTime = SHAKE_TIME;
    }

    void LateUpdate()
    {
        if (m_dShakeRestTime <= 0)
        {
            return;
        }
        m_dShakeRestTime -= Time.deltaTime;
        if (m_dShakeRestTime <= 0)
        {
            mCacheTransform.position = m_vctBasePos;
            return;
        }
        // The shake dies down as its time runs out.
        float dAmplitude = SHAKE_AMPLITUDE * m_dShakeRestTime / SHAKE_TIME;
        Vector3 vctOffset = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0);
        mCacheTransform.position = m_vctBasePos + mCacheTransform.rotation * vctOffset * dAmplitude;
    }
}
