/*
 * Slide-in panel for the missile item in boss fights: it shows the owned count or the price, runs
 * a cooldown mask, and after sliding in plays a repeating finger-tap guide. OnShow resets the
 * cooldown, refreshes the count, stops running coroutines and starts StartMoveIn, which starts
 * GuideFingle unless the level tutorial is active. hide stops everything and slides the panel out,
 * deactivating it before running the callback. GuideFingle is started by name so StopGuideFingle
 * can stop it by name; StopAllCoroutines also ends a running MissileCD.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MissileAttackBossPanel  : MonoBehaviour {

    /// <summary>
    /// Times in seconds; the guide waits this long after sliding in before the first tap.
    /// </summary>
    private const float WAIT_2_START_GUIDE_FINGER_TIME = 4f;
    /// <summary>
    /// A 1.2 s round at 0.2 s steps gives indices 0 through 5, so each finger sprite shows three
    /// times per round.
    /// </summary>
    private const float FINGLE_INTERVAL_TIME = 0.2f;
    private const float ONE_ROUND_FINGLE_CLICK_TIME = 1.2f;      // 点击2次
    private const int GUIDE_ROUND_TIME = 3;                       // 点击3轮停下
    private const float ROUND_INTERVAL_TIME = 1f;
    private const int GUIDE_TURN_TIME = 8;                        // 重复8轮
    /// <summary>
    /// Wait after each turn, indexed by turn, so it needs at least GUIDE_TURN_TIME entries: 8 s
    /// after the first, 12 s after the rest.
    /// </summary>
    private float[] GUIDE_WAIT_TURN_TIME = new float[] { 8.0f, 12f, 12f, 12f, 12f, 12f, 12f, 12f };

	private const float MOVE_IN_TIME = 0.3f;
    private const float MOVE_OUT_TIME = 0.2f;

	public const int MISSILE_ID = 39001;
	private const int CAN_ATTACK_BOSS_IN_ONE_ROUND = 10;

	[SerializeField]
	public UISprite mMissileIcon;
	[SerializeField]
	private GameObject mMissilePrice;
	[SerializeField]
	private UILabel mMissileNumLabel;
	[SerializeField]
	private UISprite mMissilePriceIcon;
	[SerializeField]
	private UILabel mMissilePriceNum;
	[SerializeField]
	private UISprite mMissileIconMask;
	[SerializeField]
	private GameObject mReadyToFireEffect;
	[SerializeField]
	private Transform mOutPosTran;
	[SerializeField]
	private Transform mStayPosTran;
    [SerializeField]
    private UISprite mMissileGuideFingle1;
    [SerializeField]
    private UISprite mMissileGuideFingle2;

	private ConfigItem mMissileConfigItem;
    /// <summary>
    /// Currency item is looked up in Awake through the missile's ItemValue; stays null if the
    /// missile config is missing.
    /// </summary>
    private ConfigItem mMissileCurrencyConfigItem;
	public int CurBossFireMissileNum;
	public bool shouldNotShowAnyMore = false;

	public static Dictionary<int, int> mMissileUseInfo;
	// 技能冷却时间
	private bool m_bSkillCDing = false;

    private GUIDE_FINGER_STATE  m_kCurrentGuideFingerState;
    private float m_dWaiting2StartTime;
    private float m_dStartGuideTime;
    private float m_dWaiting2NextRoundTime;
    private float m_dWaiting2NextTurnTime;
    /// <summary>
    /// When true, ends the current tapping round early; cleared at guide start and after each
    /// round.
    /// </summary>
    private bool m_bStopGuiding = false;

	void Awake()
	{
		mMissileConfigItem = ConfigItem.GetByKey(MISSILE_ID);
        if (mMissileConfigItem != null)
        {
            mMissileCurrencyConfigItem = ConfigItem.GetByKey(mMissileConfigItem.ItemValue);
        }
	}

	/// <summary>
	/// Raises the click missile event.
	/// </summary>
	public void OnClickFire()
	{
    }

	private void FireMissile()	
	{
    }

	private IEnumerator MissileCD()
	{
		m_bSkillCDing = true;
		float startTime = Time.time;
        NGUITools.SetActive(mReadyToFireEffect, false);

        // Mask fill goes from 1 to 0 over NoticeTime; e.g. NoticeTime 5 at 2 s elapsed gives 0.6.
        while (Time.time - startTime <= mMissileConfigItem.NoticeTime)
		{
			float dRatio = (Time.time - startTime) / mMissileConfigItem.NoticeTime;
			mMissileIconMask.fillAmount = 1 - Mathf.Clamp01(dRatio);
			yield return 0;
		}

		// Ends the cooldown state and restores the ready effect.
		ClearSkillCD();
	}

	/// <summary>
	/// 清除技能CD.
	/// </summary>
	private void ClearSkillCD()	
	{
		m_bSkillCDing = false;
		mMissileIconMask.fillAmount = 0;
        NGUITools.SetActive(mReadyToFireEffect, true);
		// Each child particle system is played explicitly after the effect object is reactivated.
		var ltEffects = mReadyToFireEffect.GetComponentsInChildren<ParticleSystem>();
		foreach (var each in ltEffects)
		{
			each.Play();
		}		
	}

    public void OnShow()
    {
        // Once this flag is set, OnShow does nothing.
        if (shouldNotShowAnyMore)
            return;

        NGUITools.SetActive(this.gameObject, true);
		ClearSkillCD();
		UpdateMissileNum();

		// Stops any running slide, guide or cooldown before restarting, and hides both fingers so
		// a stopped guide leaves none visible.
		StopAllCoroutines();
        mMissileGuideFingle1.enabled = false;
        mMissileGuideFingle2.enabled = false;
        // Unity cannot start a coroutine on an inactive object.
        if (this.gameObject.activeInHierarchy)
        {
            StartCoroutine("StartMoveIn");
        }
    }

	void UpdateMissileNum()
	{
		int iNum = PlayerItemManager.getItemNumById(MISSILE_ID);
		// The price shows only when none are owned; the count label only when at least one is
		// owned.
		NGUITools.SetActive(mMissilePrice.gameObject, (iNum == 0));
        NGUITools.SetActive(mMissileNumLabel.gameObject, (iNum > 0));
        if (mMissileConfigItem != null)
		{
			mMissileIcon.spriteName = mMissileConfigItem.ItemIcon;
			// Price text is built from ItemDistance, e.g. 3 becomes "X3".
			mMissilePriceNum.text = "X" + mMissileConfigItem.ItemDistance.ToString();
            if (mMissileCurrencyConfigItem != null)
            {
                mMissilePriceIcon.spriteName = mMissileCurrencyConfigItem.ItemIcon;
            }
		}
		mMissileNumLabel.text = "X" + iNum;
	}

	/// <summary>
	/// Starts the move in.
	/// </summary>
	/// <returns>The move in.</returns>
	private IEnumerator StartMoveIn()
    {
        Vector3 startPos = mOutPosTran.transform.localPosition;
        Vector3 endPos = mStayPosTran.transform.localPosition;
        float startTime = Time.time;
        while (Time.time - startTime <= MOVE_IN_TIME)
        {
            float dRatio = (Time.time - startTime) / MOVE_IN_TIME;
            this.transform.localPosition = Vector3.Lerp(startPos, endPos, dRatio); ;
            yield return 0;
        }
        // Snaps to the end since the last frame can stop short of ratio 1.
        this.transform.localPosition = endPos;

        // 新手引导时不播放指头引导
        // 在进入动画完成之后
		bool isNewGame = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);
		if (!isNewGame)
        {
			// Stopped first so only one guide runs at a time.
			StopCoroutine("GuideFingle");
			StartCoroutine("GuideFingle");
        }
    }

    public void StopGuideFingle()
    {
        mMissileGuideFingle2.enabled = false;
        mMissileGuideFingle1.enabled = false;
        StopCoroutine("GuideFingle");
    }

    private IEnumerator GuideFingle()
    {
        // 1. 等待4s
        m_kCurrentGuideFingerState = GUIDE_FINGER_STATE.Waiting2StartGuide;
        m_dWaiting2StartTime = Time.time;
        m_bStopGuiding = false;

        while (Time.time - m_dWaiting2StartTime <= WAIT_2_START_GUIDE_FINGER_TIME)
        {
            yield return 0;
        }

        // 2. 循环8次
        for (int i = 0; i < GUIDE_TURN_TIME; ++i)
        {
            // 3. 点击3次
            for (int j = 0; j < GUIDE_ROUND_TIME; ++j)
            {
                m_dStartGuideTime = Time.time;
                m_kCurrentGuideFingerState = GUIDE_FINGER_STATE.Guiding;
                while (Time.time - m_dStartGuideTime <= ONE_ROUND_FINGLE_CLICK_TIME && !m_bStopGuiding)
                {
                    // 点击2次
                    int fingleShowIndex = Mathf.FloorToInt((Time.time - m_dStartGuideTime) / FINGLE_INTERVAL_TIME);
                    // Even step indices show finger 2, odd ones finger 1, giving the alternating
                    // tap.
                    mMissileGuideFingle2.enabled = (fingleShowIndex % 2) == 0;
                    mMissileGuideFingle1.enabled = (fingleShowIndex % 2) == 1;

                    yield return 0;
                }

                m_dWaiting2NextRoundTime = Time.time;
                m_bStopGuiding = false;
                m_kCurrentGuideFingerState = GUIDE_FINGER_STATE.Waiting2NextRoundGuide;
                while (Time.time - m_dWaiting2NextRoundTime <= ROUND_INTERVAL_TIME)
                {
                    yield return 0;
                }
            }

            // Both fingers are hidden during the wait between turns.
            mMissileGuideFingle1.enabled = false;
            mMissileGuideFingle2.enabled = false;

            // 4. 等待下一轮
            m_kCurrentGuideFingerState = GUIDE_FINGER_STATE.Waiting2NextTurn;
            m_dWaiting2NextTurnTime = Time.time;
            // After the last turn the coroutine ends and no further guide plays until it is
            // restarted.
            while (Time.time - m_dWaiting2NextTurnTime <= GUIDE_WAIT_TURN_TIME[i])
            {
                yield return 0;
            }
        }
    }

    /// <summary>
    /// 移出面板.
    /// </summary>
    public void hide(System.Action onHideFinish=null)
    {
        // 退出动画
        StopAllCoroutines();
        // If the object is already inactive, no slide-out runs and onHideFinish is not called.
        if (this.gameObject.activeInHierarchy)
        {
			StartCoroutine(StartMoveOut(onHideFinish));
        }
    }

	/// <summary>
	/// Starts the move out.
	/// </summary>
	/// <returns>The move out.</returns>
	private IEnumerator StartMoveOut(System.Action onHideFinish)
	{
		Vector3 startPos = mStayPosTran.transform.localPosition;
		Vector3 endPos = mOutPosTran.transform.localPosition;
		float startTime = Time.time;
		while (Time.time - startTime <= MOVE_OUT_TIME)
		{
			float dRatio = (Time.time - startTime) / MOVE_OUT_TIME;
			this.transform.localPosition = Vector3.Lerp(startPos, endPos, dRatio); ;
			yield return 0;
		}
		this.transform.localPosition = endPos;
		// The panel is deactivated before the callback runs.
		NGUITools.SetActive(this.gameObject, false);
        if (onHideFinish != null)
        {
            onHideFinish();
        }
	}


}
