/*
 * Shows a clock sprite beside a countdown label and runs a callback once when server time reaches
 * a target timestamp. OnEnable resets the clock pose. SetTargetTime sets the deadline and the
 * callback. Update steps the sprite through four paired position and rotation poses once per
 * second and redraws the remaining time every frame. Once the deadline has passed, the label stops
 * changing and the callback runs a single time.
 */
using System;
using UnityEngine;

public class RestTimeBaseManager : MonoBehaviour
{

    //====================================================================================================
    //===============带时钟的倒计时提示
    //====================================================================================================
    [SerializeField]
    private UISprite sprite_Clock;
    [SerializeField]
    private UILabel label_Time;

    private readonly float Colck_Update_Time = 1f; //每秒旋转一次

    private float m_dAddiveTime;

    private int index;

    /// <summary>
    /// Positions and rotations share one index, so both arrays must keep the same length.
    /// </summary>
    private Vector3[] arrClockPosState = new Vector3[] { new Vector3(-2, -2, 0), new Vector3(-2, -2, 0), new Vector3(-2, -2, 0), new Vector3(-1, -2, 0) };

    private Quaternion[] arrClockRotationState = new Quaternion[] { Quaternion.Euler(0, 0, 0), Quaternion.Euler(0, 0, 90), Quaternion.Euler(0, 0, 180), Quaternion.Euler(0, 0, 270) };

    void OnEnable()
    {
        m_dAddiveTime = 0f;
        // Starts on the last pose, the 270 degree one, so the first tick after one second moves to
        // index 2.
        index = arrClockPosState.Length - 1;
        sprite_Clock.transform.localPosition = arrClockPosState[index];
        sprite_Clock.transform.localRotation = arrClockRotationState[index];
    }

    public void SetTimeLabel(string tips)
    {
        label_Time.text = tips;
    }

    private long targetTime;

    private Action m_kTimeEndCallBack;

    public void SetTargetTime(long t, Action kTimeEndCallBack)
    {
        targetTime = t;
        m_kTimeEndCallBack = kTimeEndCallBack;
    }

    void Update()
    {
        m_dAddiveTime += Time.deltaTime;
        if (m_dAddiveTime >= Colck_Update_Time)
        {
            m_dAddiveTime = 0f;
            // Steps through the poses backwards, 3, 2, 1, 0, then wraps back to 3, turning the
            // sprite 90 degrees each second.
            index--;
            if (index < 0)
            {
                index = arrClockPosState.Length - 1;
            }
            sprite_Clock.transform.localPosition = arrClockPosState[index];
            sprite_Clock.transform.localRotation = arrClockRotationState[index];
        }

        long _curTime = ServerTime.Instance.CurrentTimeStamp;
        if (_curTime < targetTime)
        {
            // Remaining seconds are the target minus the current server timestamp: a target of
            // 1000 and a current time of 880 give 120.
            int _lvOfferEndTime = (int)(targetTime - _curTime);
            label_Time.text = Utils.SecondToTimeStr(_lvOfferEndTime, true, true);
        }
        else
        {
            if (m_kTimeEndCallBack != null)
            {
                m_kTimeEndCallBack();
                // Clearing the callback after calling it keeps it from firing again on later
                // frames while the time stays past the target.
                m_kTimeEndCallBack = null;
            }
        }
    }
}
