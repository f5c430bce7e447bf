/*
 * Base class for the run's gameplay modes. Start caches the player, camera, game and road
 * singletons that subclasses use. Begin is the normal per-frame run loop, moving the player,
 * stepping vertical track movement and feeding the camera. Subclasses override Begin, End and the
 * input handlers, and they can use the two camera-distance tweens.
 */
using UnityEngine;
using System.Collections;

public class GameMode : MonoBehaviour
{
    [SerializeField]
    protected GAME_MODE_TYPE mCurrentGameModeType;

    public GAME_MODE_TYPE ModeType
    {
        get { return mCurrentGameModeType; }
    }

    // Cache
    protected PlayerController mPlayerController;
    protected CameraController mCameraController;
    protected GameControl mGameController;
    protected RoadController mRoadController;

    /// <summary>
    /// A free-form variant number for the mode. MagicFlyMode uses 0 and 1 to choose its effects and
    /// sounds.
    /// </summary>
    protected int mCurrentSubType;
    public int modeSubType
    {
        get { return mCurrentSubType; }
        set { mCurrentSubType = value; }
    }

    public virtual void Awake()
    {
    }

    /// <summary>
    /// These cached references are only filled here. A subclass that overrides Start without
    /// calling base would leave them null.
    /// </summary>
    public virtual void Start()
    {
        mGameController = ISingleton<GameControl>.Instance;
        mPlayerController = PlayerController.Instance;
        mCameraController = SingletonOnAwake<CameraController>.Instance;
        mRoadController = RoadController.Instance;
    }

    #region Input Events
    /// <summary>
    /// Left and right change lanes and move the pet to the same side, up jumps and down slides. Any
    /// other direction is ignored.
    /// </summary>
    public virtual void HandleSwipe(TouchSceenDir swipeDir, Vector3 inputMousePos)
    {
        switch (swipeDir)
        {

            case TouchSceenDir.Left:
                mPlayerController.Move_X(true);
                PetControl.Instance.SetPetLocation(true);
                break;

            case TouchSceenDir.Right:
                mPlayerController.Move_X(false);
                PetControl.Instance.SetPetLocation(false);
                break;

            case TouchSceenDir.Up:
                mPlayerController.Jump();
                break;

            case TouchSceenDir.Down:
                mPlayerController.Slide();
                break;
        }
    }
    #endregion
    #region 公共方法
    /// <summary>
    /// 开始模式
    /// </summary>
    public virtual IEnumerator Begin()
    {
        // Created once, then advanced each frame right after horizontal movement. The loop has no
        // exit.
        IEnumerator moveYThread = mPlayerController.MoveToTrack_Y();

        while (true)
        {
            mPlayerController.Move();
            moveYThread.MoveNext();
            float dRatio = 0;
            // dRatio is filled through ref by GetFollowMeTransVec and passed straight on to the
            // camera.
            Vector3 followmePos = mPlayerController.GetFollowMeTransVec(true, ref dRatio);
            mCameraController.UpdateFollowTrans(followmePos, mPlayerController.mCurrentFoward, dRatio);
            yield return null;
        }
    }
    public virtual void End() { }

    public virtual void HandleCriticalHit() { }

    public virtual void HandleDoubleTap() { }
    #endregion
    #region 基础行为
    /// <summary>
    /// Moves mZDistance toward the target at a constant speed, in a direction set by comparing
    /// start and target. Clamping means it never overshoots. For example, going from 6 to 8 at
    /// speed 5 takes about 0.4 seconds. If start equals target, the loop test fails at once and the
    /// tween ends.
    /// </summary>
    public IEnumerator LerpCameraZDistanceThread(float desZDistance, float dTweenSpeedValue = 5)
    {
        float dStartZDistance = mCameraController.mZDistance;
        float dTweenSpeed = Mathf.Abs(dTweenSpeedValue) * (desZDistance > dStartZDistance ? 1 : -1);
        while ((dTweenSpeed > 0 && mCameraController.mZDistance < desZDistance) || (dTweenSpeed < 0 && mCameraController.mZDistance > desZDistance))
        {
            // The running value is kept locally and written back each frame. The loop test reads
            // the live camera field.
            dStartZDistance += Time.deltaTime * dTweenSpeed;
            dStartZDistance = dTweenSpeed > 0 ? Mathf.Min(dStartZDistance, desZDistance) : Mathf.Max(dStartZDistance, desZDistance);
            mCameraController.mZDistance = dStartZDistance;
            yield return null;
        }
    }
    /// <summary>
    /// Same constant-speed tween as the Z version, applied to the camera's height distance.
    /// </summary>
    public IEnumerator LerpCameraHDistanceThread(float desHDistance, float dTweenSpeedValue = 5)
    {
        float dStartHDistance = mCameraController.mHDistance;
        float dTweenSpeed = Mathf.Abs(dTweenSpeedValue) * (desHDistance > dStartHDistance ? 1 : -1);
        while ((dTweenSpeed > 0 && mCameraController.mHDistance < desHDistance) || (dTweenSpeed < 0 && mCameraController.mHDistance > desHDistance))
        {
            dStartHDistance += Time.deltaTime * dTweenSpeed;
            dStartHDistance = dTweenSpeed > 0 ? Mathf.Min(dStartHDistance, desHDistance) : Mathf.Max(dStartHDistance, desHDistance);
            mCameraController.mHDistance = dStartHDistance;
            yield return null;
        }
    }
    #endregion
}
