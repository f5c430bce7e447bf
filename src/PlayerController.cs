/*
 * The runner. mCurrentPos is the point on the middle of the track that the run has reached;
 * Move pushes it along the track pieces (RoadController.GetMoveEndPos) and places the player
 * beside it: sideways on its lane (mTrack_X_State, g_MaxOffsetX apart, eased over a few frames)
 * and mOffsetY above it. MoveToTrack_Y, stepped once a frame by the game mode, runs jumps and
 * gravity on mOffsetY; Slide ducks for a moment (or drops fast from a jump). The camera follows
 * the point GetFollowMeTransVec gives. The body collider meets the obstacles (OnTriggerEnter).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    private const float JUMP_HEIGHT = 3.2f;             // 跳跃高度
    private const float GRAVITY = -60f;                 // 重力加速度
    private const float SLIDE_FALL_SPEED = -40f;        // 空中下滑时的下落速度
    private const float SLIDE_TIME = 0.8f;              // 滑行时间
    private const float MOVE_X_SPEED = 16f;             // 换道速度
    private const float FOLLOW_JUMP_RATIO = 0.3f;       // 摄像机跟随跳跃高度的比例

    private static PlayerController instance;

    public static PlayerController Instance
    {
        get { return instance; }
    }

    [HideInInspector]
    public Transform mTranSelf;
    public CharacterAnimModel mCharacterAnimModel;
    [SerializeField]
    private Collider m_kBodyCollider;                  // 角色碰撞体

    [HideInInspector]
    public Vector3 mCurrentPos;                         // 赛道中线上的当前位置
    [HideInInspector]
    public Vector3 mCurrentFoward = new Vector3(0, 0, -1);
    [HideInInspector]
    public float mOffsetY;                              // 离赛道的高度
    [HideInInspector]
    public eTrack_X_State mTrack_X_State = eTrack_X_State.Center;

    // 摄像机跟随点相对角色的位置
    public Vector3 mSrceRelativePos = new Vector3(0, 1.5f, 0);
    [HideInInspector]
    public Vector3 mRelativePos;

    public float MagicFlyModeMoveSpeed = 30f;           // 飞行模式的速度
    [HideInInspector]
    public bool IsCancelGravity;

    private Vector3 m_vctIdlePlayerPos;
    private float m_dCurrentOffsetX;
    private float m_dVelocityY;
    private bool m_bJumping;
    private float m_dSlideRestTime;
    private Vector3 m_vctBodySize;
    private Vector3 m_vctBodyCenter;
    private Dictionary<eEffectType, Transform> m_dicGameEffects = new Dictionary<eEffectType, Transform>();

    /// <summary>
    /// Where the runner stood before the run started.
    /// </summary>
    public Vector3 IdlePlayerPos
    {
        get { return m_vctIdlePlayerPos; }
    }

    public bool IsOnGround
    {
        get { return !m_bJumping && mOffsetY <= 0; }
    }

    public bool IsSliding
    {
        get { return m_dSlideRestTime > 0; }
    }

    void Awake()
    {
        instance = this;
        mTranSelf = transform;
        mRelativePos = mSrceRelativePos;
        m_vctIdlePlayerPos = mTranSelf.position;
        if (mCharacterAnimModel == null)
        {
            mCharacterAnimModel = GetComponentInChildren<CharacterAnimModel>();
        }
        BoxCollider kBody = m_kBodyCollider as BoxCollider;
        if (kBody != null)
        {
            m_vctBodySize = kBody.size;
            m_vctBodyCenter = kBody.center;
        }
    }

    /// <summary>
    /// Puts the runner on the middle lane of the track at its present place, facing along the
    /// track, on the ground.
    /// </summary>
    public void ResetToTrack()
    {
        Vector3 vctPos = mTranSelf.position;
        mCurrentPos = new Vector3(0, 0, vctPos.z);
        mCurrentFoward = new Vector3(0, 0, -1);
        mTrack_X_State = eTrack_X_State.Center;
        m_dCurrentOffsetX = 0;
        mOffsetY = 0;
        m_dSlideRestTime = 0;
        mRelativePos = mSrceRelativePos;
        ResetJump();
        Move(0, true);
    }

    /// <summary>
    /// One frame of running at the current run speed.
    /// </summary>
    public void Move()
    {
        Move(PlayerProperty.mMoveSpeed.Value, true);
    }

    /// <summary>
    /// One frame of running at dSpeed. With bSetHeight the runner is put mOffsetY above the
    /// track; without it the caller sets the height itself (flying).
    /// </summary>
    public void Move(float dSpeed, bool bSetHeight)
    {
        if (RoadController.Instance != null && RoadController.Instance.CurrentPlayerStayTrack != null)
        {
            mCurrentPos = RoadController.Instance.GetMoveEndPos(dSpeed * Time.deltaTime, mCurrentPos, ref mCurrentFoward);
        }
        else
        {
            mCurrentPos += mCurrentFoward * dSpeed * Time.deltaTime;
        }

        float dTargetX = (int)mTrack_X_State * RoadController.g_MaxOffsetX;
        float dStepX = MOVE_X_SPEED * Time.deltaTime;
        m_dCurrentOffsetX = Mathf.Abs(dTargetX - m_dCurrentOffsetX) <= dStepX ? dTargetX : m_dCurrentOffsetX + Mathf.Sign(dTargetX - m_dCurrentOffsetX) * dStepX;

        if (m_dSlideRestTime > 0)
        {
            m_dSlideRestTime -= Time.deltaTime;
        }
        // While sliding the body is half as high, so that it passes under what hangs over the track.
        BoxCollider kBody = m_kBodyCollider as BoxCollider;
        if (kBody != null)
        {
            float dBodyRatio = IsSliding ? 0.5f : 1f;
            kBody.size = new Vector3(m_vctBodySize.x, m_vctBodySize.y * dBodyRatio, m_vctBodySize.z);
            kBody.center = new Vector3(m_vctBodyCenter.x, m_vctBodyCenter.y * dBodyRatio, m_vctBodyCenter.z);
        }

        Vector3 vctLeft = Vector3.Cross(mCurrentFoward, Vector3.up).normalized;
        Vector3 vctPos = mCurrentPos + vctLeft * m_dCurrentOffsetX;
        vctPos.y = bSetHeight ? mCurrentPos.y + mOffsetY : mTranSelf.position.y;
        mTranSelf.position = vctPos;
        if (mCurrentFoward != Vector3.zero)
        {
            mTranSelf.rotation = Quaternion.LookRotation(mCurrentFoward);
        }
    }

    /// <summary>
    /// Changes lane one step to the left (bLeft) or right, if there is a lane there.
    /// </summary>
    public void Move_X(bool bLeft)
    {
        int iTrack = (int)mTrack_X_State + (bLeft ? 1 : -1);
        if (iTrack > (int)eTrack_X_State.Left || iTrack < (int)eTrack_X_State.Right)
        {
            return;
        }
        mTrack_X_State = (eTrack_X_State)iTrack;
        if (mCharacterAnimModel != null)
        {
            mCharacterAnimModel.SetFloat(CHARACTER_ANIMATOR_PARAMETER.ChangeTrackThresholds, bLeft ? 0 : 1);
            mCharacterAnimModel.SetTrigger(CHARACTER_ANIMATOR_PARAMETER.TChangeTrack);
        }
    }

    /// <summary>
    /// Jumps when on the ground (and not flying).
    /// </summary>
    public void Jump()
    {
        if (IsCancelGravity || m_bJumping)
        {
            return;
        }
        m_bJumping = true;
        m_dSlideRestTime = 0;
        // v = sqrt(2 g h) reaches JUMP_HEIGHT.
        m_dVelocityY = (float)System.Math.Sqrt(-2 * GRAVITY * JUMP_HEIGHT);
        GameRoundInfo.RunDistancesWithoutJump.Value = 0;
        if (mCharacterAnimModel != null)
        {
            mCharacterAnimModel.SetBool(CHARACTER_ANIMATOR_PARAMETER.BOnLand, false);
            mCharacterAnimModel.SetTrigger(CHARACTER_ANIMATOR_PARAMETER.TJump);
        }
    }

    /// <summary>
    /// Slides on the ground; in the air it drops fast and slides on landing.
    /// </summary>
    public void Slide()
    {
        if (IsCancelGravity)
        {
            return;
        }
        m_dSlideRestTime = SLIDE_TIME;
        if (m_bJumping)
        {
            m_dVelocityY = Mathf.Min(m_dVelocityY, SLIDE_FALL_SPEED);
            if (mCharacterAnimModel != null)
            {
                mCharacterAnimModel.SetBool(CHARACTER_ANIMATOR_PARAMETER.BJump2Slide, true);
            }
        }
        else if (mCharacterAnimModel != null)
        {
            mCharacterAnimModel.SetTrigger(CHARACTER_ANIMATOR_PARAMETER.TSlide);
        }
    }

    /// <summary>
    /// Ends any jump: no upward speed is left.
    /// </summary>
    public void ResetJump()
    {
        m_bJumping = false;
        m_dVelocityY = 0;
    }

    /// <summary>
    /// Height over the track, one step a frame: a jump rises and falls under gravity, a height
    /// left from flying falls the same way, and the runner lands at 0.
    /// </summary>
    public IEnumerator MoveToTrack_Y()
    {
        while (true)
        {
            if (!IsCancelGravity && (m_bJumping || mOffsetY > 0))
            {
                m_dVelocityY += GRAVITY * Time.deltaTime;
                mOffsetY += m_dVelocityY * Time.deltaTime;
                if (mOffsetY <= 0)
                {
                    mOffsetY = 0;
                    m_dVelocityY = 0;
                    m_bJumping = false;
                    if (mCharacterAnimModel != null)
                    {
                        mCharacterAnimModel.SetBool(CHARACTER_ANIMATOR_PARAMETER.BOnLand, true);
                        mCharacterAnimModel.SetBool(CHARACTER_ANIMATOR_PARAMETER.BJump2Slide, false);
                        if (m_dSlideRestTime > 0)
                        {
                            mCharacterAnimModel.SetTrigger(CHARACTER_ANIMATOR_PARAMETER.TSlide);
                        }
                    }
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// The point the camera follows: the runner plus mRelativePos. With bDampJump only part of
    /// the jump height is followed, so the camera does not bounce; dRatio gets how high the
    /// runner is, 0 on the ground to 1 at the top of a jump.
    /// </summary>
    public Vector3 GetFollowMeTransVec(bool bDampJump, ref float dRatio)
    {
        dRatio = Mathf.Clamp01(mOffsetY / JUMP_HEIGHT);
        Vector3 vctPos = mTranSelf.position + mRelativePos;
        if (bDampJump)
        {
            vctPos.y -= mOffsetY * (1 - FOLLOW_JUMP_RATIO);
        }
        return vctPos;
    }

    /// <summary>
    /// The body runs into an obstacle while running: a shield takes the hit; otherwise the first
    /// hit makes the runner dizzy, and a hit while still dizzy kills.
    /// </summary>
    void OnTriggerEnter(Collider kOther)
    {
        ObstacleItem kObstacle = kOther.GetComponentInParent<ObstacleItem>();
        GameControl kGameControl = ISingleton<GameControl>.Instance;
        if (kObstacle == null || kObstacle.m_kBelongTrackPiece == null || !kGameControl.IsCurrentModeType(GAME_MODE_TYPE.Running))
        {
            return;
        }
        if (!PropItemEffectManager.ShouldHit() || !DizzyController.Dizzy2Death())
        {
            return;
        }
        DeathMode.mDeathType = DEATH_TYPE.DeathBounce;
        GameRoundInfo.OneRoundDeathCount.Value += 1;
        kGameControl.ChangeMode(GAME_MODE_TYPE.Death, null);
    }

    /// <summary>
    /// Turns the runner's body collider (what obstacles hit) on or off.
    /// </summary>
    public void SetCharacterControllerState(bool bEnable)
    {
        if (m_kBodyCollider != null)
        {
            m_kBodyCollider.enabled = bEnable;
        }
    }

    /// <summary>
    /// Shows an effect on the runner; with dTime &gt; 0 it goes away by itself after that time,
    /// otherwise it stays until RemoveGameEffect.
    /// </summary>
    public void AddGameEffect(eEffectType eType, float dTime = 0f)
    {
        if (EffectControl.Instance == null)
        {
            return;
        }
        Transform ts = EffectControl.Instance.CreateEffect(eType, mTranSelf, dTime);
        if (ts != null && dTime <= 0)
        {
            m_dicGameEffects[eType] = ts;
        }
    }

    public void RemoveGameEffect(eEffectType eType)
    {
        if (m_dicGameEffects.Remove(eType) && EffectControl.Instance != null)
        {
            EffectControl.Instance.RecycleEffect(eType);
        }
    }
}
