/*
 * Plays an elf model's idle animations through its cached Animation component. StartIdleRandom
 * loops Idle01 three times and then plays Idle02 or Idle03. StartNormalIdle either plays Idle01
 * normally or poses it every frame from RealTime.time, and SampleIdle freezes the model on one
 * frame. StopIdle ends all coroutines and playback, and StartNormalIdle calls it first.
 */
using UnityEngine;
using System.Collections;

public class ElfModelController : MonoBehaviour
{
    private Animation mAnimation;
    private int m_iElfId;
    [SerializeField]
    private Transform fingerSpineR;
    private GameObject gunInstance;

    void Awake()
    {
        mAnimation = this.GetComponent<Animation>();
    }

    /// <summary>
    /// 角色获取模型时候的初始化 ^_^
    /// </summary>
    public void Init(int eldId)
    {
        m_iElfId = eldId;
    }

    public void ShowGun(bool show)
    {
       
    }

    public void StartIdleRandom()
    {
        StartCoroutine(rndIdle());
    }

    /// <summary>
    /// 启动正常的idle  
    /// </summary>
    /// <param name="IgnoreTimeScale">是否忽略全局缩放  true不计算时间缩放</param>
    public void StartNormalIdle(bool IgnoreTimeScale = false)
    {
        StopIdle();

        // When time scale is ignored, normalIdle poses the clip by hand each frame instead of
        // letting the Animation's own clock play it.
        if (IgnoreTimeScale)
            StartCoroutine("normalIdle");
        else
            mAnimation.Play("Idle01");
    }
    
    public void StopIdle()
    {
        StopAllCoroutines();

        if (mAnimation != null)
        {
            mAnimation.Stop();
        }
    }

    /// <summary>
    /// 采样静止动作到指定第几帧
    /// </summary>
    /// <param name="iFrame"></param>
    public void SampleIdle(int iFrame)
    {
        string idleName = "Idle01";
        
        mAnimation.Play(idleName);
        // Converts frames to seconds at 30 per second, so frame 15 gives 0.5 seconds.
        mAnimation[idleName].time = (float)iFrame * 1 / 30;
        mAnimation.Sample();
        mAnimation.Stop();
    }

    IEnumerator normalIdle()
    {
        string idleName = "Idle01";

        float dStartTime = RealTime.time;

        while (true)
        {
            mAnimation.Play(idleName);
            // The clip time is the RealTime.time elapsed since the coroutine began; it is sampled
            // and then stopped so the Animation never advances it itself.
            mAnimation[idleName].time = RealTime.time - dStartTime;
            mAnimation.Sample();
            mAnimation.Stop();

            yield return 0;
        }
    }

    IEnumerator rndIdle()
    {
        bool playAgain = true;
        while (playAgain)
        {
            string idleName = "Idle01";

            for (int i = 0; i < 3; i++)
            {
                AnimationState idle = mAnimation[idleName];
                if (idle != null)
                {
                    mAnimation.Play(idleName);
                    yield return new WaitForSeconds(idle.length);
                }
                else
                {
                    // A missing Idle01 still yields one frame per pass, so the loop never spins
                    // inside a single frame.
                    yield return null;
                }
            }

            // The integer Range excludes its upper bound, so index is 2 or 3, which names Idle02
            // or Idle03.
            int index = Random.Range(2, 4);
            string aname = string.Format("Idle0{0}", index);

            if (null != mAnimation)
            {
                AnimationState clip = mAnimation[aname];
                if (clip != null)
                {
                    mAnimation.Play(aname);
                    // Idle01 is queued behind the variant, so the model falls back to the base
                    // idle when the variant ends.
                    mAnimation.PlayQueued(idleName);

                    float dWaitTime = clip.length;
                    dWaitTime += (aname.Equals("MiuSi_Idle03") ? 1 : 0);

                    yield return new WaitForSeconds(dWaitTime);
                }
                else
                {
                    yield return null;
                }
            }
            else
            {
                yield return new WaitForSeconds(.1f);
            }
        }

    }

}
