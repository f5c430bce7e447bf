/*
 * A flight mode. Gravity and the character controller are switched off, and the player is eased
 * toward a height 10.5 above the track position while moving forward. The camera backs off by 2
 * units and follows with part of the sideways offset. Subtype 0 or 1 picks the flight effect and
 * sounds. End restores the controller, recycles the effect, gives a 3-unit shield and swaps the
 * sounds. Up and down swipes are ignored during flight.
 */
using UnityEngine;
using System.Collections;

public class MagicFlyMode : GameMode
{
    public const float MAGIC_FLY_HEIGHT = 10.5f;
    /// <summary>
    /// Smoothing factor for the vertical lift, multiplied by deltaTime each frame.
    /// </summary>
    private float m_dVerticalSpeed = 2;
    IEnumerator lerpCameraThread;

    /// <summary>
    /// Gates Update, because lerpCameraThread is only created inside Begin and would be null before
    /// it.
    /// </summary>
    bool _ThreadStart;
    float _time;

    bool checkSoundToLoop;

    public override IEnumerator Begin()
    {
        mPlayerController.IsCancelGravity = true;
        mPlayerController.ResetJump();

        mPlayerController.mCharacterAnimModel.OnStartMagicFly(modeSubType);

        if (modeSubType == 0)
        {
            Transform trans = EffectControl.Instance.CreateEffect(eEffectType.Aircraft_Fly, mPlayerController.mCharacterAnimModel.mChacheModelGo.transform);
            AudioManager.Instance.PlayGameEffectsMusic(Sound.Aircraft_start, false, 1, 1);
            trans.localPosition = new Vector3(0, 0, 0);
        }
        else if (modeSubType == 1)
        {
            Transform trans = EffectControl.Instance.CreateEffect(eEffectType.Aircraft_Fly02, mPlayerController.mCharacterAnimModel.mChacheModelGo.transform);
            AudioManager.Instance.PlayGameEffectsMusic(Sound.Wind, true, 1, 1);
            trans.localPosition = new Vector3(0, 0, 0);
        }
        this.mPlayerController.SetCharacterControllerState(false);

        // This tween is advanced from Update, not from Begin's loop, and stops when End clears
        // _ThreadStart.
        this.lerpCameraThread = LerpCameraZDistanceThread(mCameraController.DefaultZDistance + 2, 5);
        Transform kPlayerTran = mPlayerController.mTranSelf;

        checkSoundToLoop = true;
        IEnumerator kCheckSound = CheckSound();
        IEnumerator kloopFrightened02 = loopFrightened02();

        // A real Unity coroutine, so its 0.88 second WaitForSeconds is honored. The looping
        // aircraft sound starts after it, for subtype 0 only.
        StartCoroutine(loopAircraftContinue());
        _ThreadStart = true;
        while (true)
        {
            mPlayerController.Move(mPlayerController.MagicFlyModeMoveSpeed, false);

            Vector3 kCurrentPos = mPlayerController.mTranSelf.position;
            // Moves a fraction deltaTime × 2 of the remaining gap each frame. At 60 fps with a
            // 10.5 gap, the first frame lifts about 0.35 and the gap shrinks by roughly 3.3% per
            // frame.
            float ToY = Mathf.Lerp(kCurrentPos.y, mPlayerController.mCurrentPos.y + MAGIC_FLY_HEIGHT, Time.deltaTime * m_dVerticalSpeed);
            Vector3 targetPos = new Vector3(mPlayerController.transform.position.x, ToY, mPlayerController.transform.position.z);

            // dSpace is how far the lane position sits along the player's right axis. The camera
            // takes 35% of it, so a 2-unit lane offset shifts the follow point 0.7.
            float dSpace = Vector3.Dot(mPlayerController.mCurrentPos - kPlayerTran.position, kPlayerTran.right);
            Vector3 followmePos = kPlayerTran.position + mPlayerController.mRelativePos + kPlayerTran.right * dSpace * 0.35f;

            mPlayerController.transform.position = targetPos;
            mCameraController.UpdateFollowTrans(followmePos, mPlayerController.mCurrentFoward);

            // kloopFrightened02 plays its sound on the first step and then finishes. kCheckSound
            // keeps yielding while checkSoundToLoop is true.
            if (kCheckSound != null)
            {
                kCheckSound.MoveNext();
            }

            if (kloopFrightened02 != null)
            {
                kloopFrightened02.MoveNext();
            }

            yield return null;
        }
    }



    void Update()
    {
        if (this._ThreadStart)
            lerpCameraThread.MoveNext();
    }

    IEnumerator loopAircraftContinue()
    {
        yield return new WaitForSeconds(0.88f);

        if (modeSubType == 0)
        {
            AudioManager.Instance.PlayGameEffectsMusic(Sound.Aircraft_continue, true, 1, 1);
        }
    }

    IEnumerator loopFrightened02()
    {
        AudioManager.Instance.PlayGameEffectsMusic(Sound.Role_Frightened02, false, 1, 1);

        yield return null;
    }

    IEnumerator CheckSound()
    {
        while (checkSoundToLoop)
        {
            yield return null;
        }
    }

    public override void End()
    {
        // Stops Update from advancing the camera tween once the mode ends.
        _ThreadStart = false;
        base.End();

        mPlayerController.SetCharacterControllerState(true);
        PlayerController.Instance.mCharacterAnimModel.OnEndMagicFly();
        mPlayerController.IsCancelGravity = false;
        // Records the remaining height above the track, so the player is not snapped down when
        // gravity returns.
        mPlayerController.mOffsetY = mPlayerController.transform.position.y - mPlayerController.mCurrentPos.y;

        if (modeSubType == 0)
        {
            EffectControl.Instance.RecycleEffect(eEffectType.Aircraft_Fly);
        }
        else if (modeSubType == 1)
        {
            EffectControl.Instance.RecycleEffect(eEffectType.Aircraft_Fly02);
        }

        PropItemEffectManager.AddItemEffect<ShieldEffect>(null, 3, 0, null);

        AudioManager.Instance.StopMusic(Sound.Aircraft_continue, SettingType.GameEffectsMusic);
        AudioManager.Instance.StopMusic(Sound.Wind, SettingType.GameEffectsMusic);
        AudioManager.Instance.PlayGameEffectsMusic(Sound.Aircraft_end, false, 1, 1);
    }


    public override void HandleSwipe(TouchSceenDir swipeDir, Vector3 inputMousePos)
    {
        // Jump and slide are blocked while flying. Only the lane changes reach the base handler.
        if (swipeDir == TouchSceenDir.Up || swipeDir == TouchSceenDir.Down)
            return;

        base.HandleSwipe(swipeDir, inputMousePos);
    }
}
