/*
 * Plays the player's death sequence and then hands control to revival. Begin records where and in
 * which lane the player died, turns on the death animation, and picks a movement for the static
 * death type: sinking to the ground for bounce or stumble, or flying up to the camera for a moving
 * train. Begin never starts these movements as coroutines. It advances them by hand each frame,
 * together with either an automatic revive or the revive offer, so they all stop when Begin stops.
 * End clears the death animator flag.
 */
using UnityEngine;
using System.Collections;

public class DeathMode : GameMode
{
    private const float DEATH_MOVE_IN_TIME = 1;
    private const float DEATH_MOVE_IN_DISTANCE = -5;

    private const float ELE_DEATH_MOVE_IN_TIME = 1;
    private const float ELE_DEATH_MOVE_IN_DISTANCE = 0;

    private const float FIRE_DEATH_MOVE_IN_TIME = 1f;
    private const float FIRE_DEATH_MOVE_IN_DISTANCE = 0f;

    private const float FALL_DEATH_MOVE_IN_TIME = 1;
    private const float FALL_DEATH_MOVE_IN_DISTANCE = 6;
    private const float FALL_WAIT_TO_SHAKE_TIME = 0.5f;
    private const float FALL_SPEED = 15;

    private const float CAMERA_MOVE_TIME = 0.2f;
    private const float PLAYER_2_CAMERA_TIME = 0.2f;
    private const float PLAYER_STAY_CAMERA_TIME = 1f;
    private const float PLAYER_DROP_TIME = 1f;

    /// <summary>
    /// Static, so it must be set before Begin runs. Begin reads it for the ground raycast and the
    /// switch below. A death type with no case there leaves moveThread null, so only the revive
    /// path runs.
    /// </summary>
    public static DEATH_TYPE mDeathType;

    /// <summary>
    /// Snapshot taken at the start of Begin, before any death movement changes the transform.
    /// </summary>
    [HideInInspector]
    public Vector3 mDeathPos;
    [HideInInspector]
    public eTrack_X_State mDeathTrack;

    /// <summary>
    /// Plain enumerators pumped from Begin's loop, not coroutines. Begin resets both to null, and
    /// each one is advanced only while it is non-null.
    /// </summary>
    IEnumerator moveThread;
    IEnumerator moveCameraThread;

    /// <summary>
    /// Counts about 1.5 seconds of accumulated deltaTime, reads the current revive gem cost, and
    /// then triggers the revive push.
    /// </summary>
    IEnumerator OpenReviveUIThread(bool bOpenReiveUI)
    {
        float time = 0;
        float waitOpenTime = 1.5f;
        while (time < waitOpenTime)
        {
            time += Time.deltaTime;
            yield return null;
        }
        if (bOpenReiveUI)
        {
            int iNeedGemNum = ReviveMode.GetCurrentReviveNeedGemNum();
            if (iNeedGemNum == 0)
            {
                RevivePushPackageMgr.ExcutePush();
            }
            else
            {
                RevivePushPackageMgr.ExcutePush();
            }
        }
        else
        {
            RevivePushPackageMgr.ExcutePush();
        }
    }

    public override IEnumerator Begin()
    {
        AudioManager.Instance.MuteBGM(true);

        //清除道具效果
        PropItemEffectManager.ClearItemEffect();

        // Position and lane are read before any death movement begins, so they record the spot
        // where the player was hit.
        mDeathPos = mPlayerController.transform.position;
        mDeathTrack = mPlayerController.mTrack_X_State;

        mPlayerController.mCharacterAnimModel.SetBool(CHARACTER_ANIMATOR_PARAMETER.BDeath, true);

        // Clearing these keeps enumerators left over from an earlier death from being resumed in
        // the loop below.
        moveThread = null;
        moveCameraThread = null;

        // Defaults to the track height. For bounce and stumble deaths it is replaced by the ground
        // height found below.
        float height = mPlayerController.mCurrentPos.y;
        if (mDeathType == DEATH_TYPE.DeathBounce || mDeathType == DEATH_TYPE.DeathStumble)
        {
            // The ray starts half a unit above the player along its up axis and points down for at
            // most 10 units. For example, a player at y 3.2 over ground at 3.0 casts from 3.7,
            // hits at 3.0 and later sinks to 3.0. On a miss, the height stays at mCurrentPos.y.
            Ray ray = new Ray(this.mPlayerController.transform.position + this.mPlayerController.transform.up * 0.5f, -this.mPlayerController.transform.up);
            int layer = LayerManager.GetLayerMaskByLayerType(LAYER_TYPE.Ground);

            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 10.0f, layer))
            {
                height = hit.point.y;
            }
        }

        switch (mDeathType)
        {
            case DEATH_TYPE.DeathBounce:
            case DEATH_TYPE.DeathStumble:
                // No curve is passed, so the sink is linear over 0.5 seconds.
                moveThread = MovePlayer2TargetHeight(height, 0.5f, null, null);
                mCameraController.Shake();
                AudioManager.Instance.PlayGameEffectsMusic(Sound.Death, false, 1, 1);
                break;
            case DEATH_TYPE.DeathMovingTrain:
                // The death scale is set back to one before the model is carried toward the
                // camera.
                PlayerController.Instance.mCharacterAnimModel.mChacheModelGo.SetModelDeathScale(Vector3.one);
                moveThread = MovePlayer2Camera();
                mCameraController.Shake();
                // The effect is looked up lazily and cached in a static. PreGameMode.Begin hides
                // it and sets it back to null, so the next train death looks it up again.
                if (CharacterModelController.yanyun == null)
                {
                    CharacterModelController.yanyun = GameObject.FindObjectOfType<CharacterModelController>().yanyunEffect;
                }
                if (CharacterModelController.yanyun != null)
                {
                    CharacterModelController.yanyun.SetActive(true);
                }

                AudioManager.Instance.PlayGameEffectsMusic(Sound.Death, false, 1, 1);
                break;
        }

        // If the player has a dress revive charge, the revive is automatic. Otherwise the revive
        // offer, or the result page, follows.
        if (PlayerProperty.mReviveAdd_Dress.Value > 0)
        {
            IEnumerator autoRevive = AutoRevive();
            // This loop has no exit, so it runs until whatever drives Begin stops advancing it.
            // Each frame it steps the movement, then revive, then camera. Calling MoveNext on a
            // finished iterator just returns false, so routines that are done cost nothing.
            while (true)
            {
                if (moveThread != null)
                {
                    moveThread.MoveNext();
                }
                if (autoRevive != null)
                {
                    autoRevive.MoveNext();
                }
                if (moveCameraThread != null)
                {
                    moveCameraThread.MoveNext();
                }
                yield return null;
            }
        }
        else
        {
            IEnumerator reviveUI = OpenReviveUI();
            while (true)
            {
                if (moveThread != null)
                {
                    moveThread.MoveNext();
                }
                if (reviveUI != null)
                {
                    reviveUI.MoveNext();
                }
                if (moveCameraThread != null)
                {
                    moveCameraThread.MoveNext();
                }
                yield return null;
            }
        }

    }

    /// <summary>
    /// After 2 seconds, a player who is still in the level guide skips the revive offer. For that
    /// player, the letter data is saved, the round result is updated and the result page opens.
    /// Everyone else gets the revive push.
    /// </summary>
    private IEnumerator OpenReviveUI()
    {
        float time = 0;
        float waitOpenTime = 2.0f;
        while (time < waitOpenTime)
        {
            time += Time.deltaTime;
            // Begin pumps this with MoveNext, so Unity never reads the yielded value. Each yield
            // simply counts as one frame.
            yield return 0;
        }

        bool isNewGame = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);
        if(isNewGame)
        {
            CollectLetterSaveData.OnGameOver();
            GameResultDataManager.s_Instance.UpdateGameResultData();
            UIMgr.Get<NewGameResultUI>(UIPage.GameResult).Open();
        }
        else
        {
            RevivePushPackageMgr.ExcutePush();
        }
    }

    /// <summary>
    /// After 2 seconds, one dress revive charge is spent and the revive goes through. The
    /// free-revive label is shown only if the in-game UI can be found.
    /// </summary>
    private IEnumerator AutoRevive()
    {
        float time = 0;
        float waitOpenTime = 2.0f;
        while (time < waitOpenTime)
        {
            time += Time.deltaTime;
            yield return 0;
        }
        PlayerProperty.mReviveAdd_Dress.Value -= 1;
        MoneyReviveUI.ReviveSuccess(false);
        BaseInGameUI baseInGameUI = UIMgr.Get<BaseInGameUI>(UIPage.BaseInGameUI);
        if(baseInGameUI!=null)
        {
            baseInGameUI.mGamePlayPage.ShowFreeReviveLabel();
        }

    }

    /*特殊处理*/

    private IEnumerator MovePlayer2TargetHeight(float heigth, float time, AnimationCurve curve, System.Action callBack)
    {
        // pos is copied once, so x and z stay fixed at their starting values while only y is
        // interpolated.
        Transform kPlayerTrans = mPlayerController.transform;

        float currentY = kPlayerTrans.position.y;
        Vector3 pos = kPlayerTrans.position;
        float start = Time.time;
        float end = start + time;
        float durationInv = 1.0f / time;
        float startMulDurationInv = start / time;
        // t starts at Time.time and grows by each frame's deltaTime, so rate is (t - start) / time
        // clamped to 0..1. With time 0.5 and a steady 0.1 delta, rate runs 0, 0.2, …, 1.0. One
        // more step is taken while t - end ≤ deltaTime, and clamping holds it at 1, so the final
        // height is exact.
        for (float t = start; t - end <= Time.deltaTime; t += Time.deltaTime)
        {
            float rate = Mathf.Clamp(t * durationInv - startMulDurationInv, 0.0f, 1.0f);
            if (curve != null)
            {
                // The optional curve remaps the linear rate. Passing null keeps the motion linear.
                rate = curve.Evaluate(Mathf.Clamp(rate, -1.0f, 1.0f));
            }
            pos.y = Mathf.Lerp(currentY, heigth, rate);
            kPlayerTrans.position = pos;
            yield return null;
        }
        if (callBack != null)
            callBack();
    }

    /// <summary>
    /// Runs in three phases. First, a 0.2 second sine-eased move to a point 0.5 below and 1.5 in
    /// front of the camera, measured in camera space. Next, a 1 second hold. Last, a 1 second drop
    /// to 2 below the camera.
    /// </summary>
    private IEnumerator MovePlayer2Camera()
    {
        Vector3 startPos = mPlayerController.transform.position;
        Vector3 endPos = mCameraController.transform.TransformPoint(new Vector3(0, -0.5f, 1.5f));

        float startTime = Time.time;
        bool createdEffect = false;
        while (Time.time - startTime <= CAMERA_MOVE_TIME)
        {
            // The loop runs while elapsed ≤ 0.2, so the ratio stays within 0..1. The last sample
            // is taken on the final frame inside that window.
            float dRatio = (Time.time - startTime) / CAMERA_MOVE_TIME;
            mPlayerController.transform.position = Utils.GetSinLerp(startPos, endPos, dRatio);
            if (dRatio >= 0.95f && !createdEffect)
            {
                createdEffect = true;
            }
            yield return null;
        }

        startTime = Time.time;
        while (Time.time - startTime <= PLAYER_STAY_CAMERA_TIME)
        {
            yield return null;
        }

        startTime = Time.time;
        // The drop starts from wherever the first phase left the player. It is measured from the
        // camera's transform at this moment, so camera movement during the hold is taken into
        // account.
        startPos = mPlayerController.transform.position;
        endPos = mCameraController.transform.TransformPoint(new Vector3(0, -2, 1.5f));
        while (Time.time - startTime <= PLAYER_DROP_TIME)
        {
            float dRatio = (Time.time - startTime) / PLAYER_DROP_TIME;
            mPlayerController.transform.position = Utils.GetSinLerp(startPos, endPos, dRatio);
            yield return null;
        }
    }

    /// <summary>
    /// Slides the camera's follow point along the player's forward axis by dMoveInDistance over
    /// dMoveInTime, eased with a sine curve. A negative distance pulls the point backwards.
    /// </summary>
    private IEnumerator MoveDeathCamera(float dMoveInTime, float dMoveInDistance)
    {
        float dStartTime = Time.time;
        Vector3 dStartFocusPos = mCameraController.mFollowTrans.position;
        Vector3 dEndFocusPos = dStartFocusPos + mPlayerController.transform.forward * dMoveInDistance;
        while (Time.time - dStartTime < dMoveInTime)
        {
            float dRatio = (Time.time - dStartTime) / dMoveInTime;
            Vector3 followPos = Utils.GetSinLerp(dStartFocusPos, dEndFocusPos, dRatio);
            mCameraController.UpdateFollowTrans(followPos, mPlayerController.mCurrentFoward);
            yield return null;
        }
    }

    /// <summary>
    /// These empty overrides replace the base input handling, so swipes, double taps and critical
    /// hits do nothing while the player is dead.
    /// </summary>
    public override void HandleSwipe(TouchSceenDir swipeDir, Vector3 inputMousePos)
    {
    }

    public override void HandleDoubleTap()
    {
    }

    public override void HandleCriticalHit()
    {
    }

    public override void End()
    {
        base.End();
        // The death flag is cleared only here, so it stays set for the whole sequence until the
        // mode ends.
        mPlayerController.mCharacterAnimModel.SetBool(CHARACTER_ANIMATOR_PARAMETER.BDeath, false);
    }
}
