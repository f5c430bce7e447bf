/*
 * Runs the start-of-run transition. It clears any leftover death effect and starts the idle-to-run
 * animation, and the pet follows. Track data is then built until READY_2_RUN is set or 0.5 seconds
 * pass. Over 2.8 seconds, the player is then moved along a set start path with the camera
 * following, while the game's pre-start routine is stepped each frame. StartGame is called when
 * that path ends. Swipes are ignored throughout.
 */
using UnityEngine;
using System.Collections;

public class PreGameMode : GameMode
{

    const float IDLE_2_RUN_DURATION = 2.8f;
    const float WAIT_TO_TRIGGER_PET_START = 0.25f;
    const float WAIT_TO_TRIGGER_PLAYER_START = 2;

    /// <summary>
    /// Cleared before the track initialization loop. That loop exits when this becomes true or when
    /// it times out.
    /// </summary>
    public static bool READY_2_RUN;

    [SerializeField]
    RoadPathGizmos mPlayerStartPath;
    
    public override IEnumerator Begin()
    {
        // Hiding the effect and setting it back to null makes DeathMode look it up again on the
        // next train death.
        if (CharacterModelController.yanyun != null)
        {
            CharacterModelController.yanyun.SetActive(false);
            CharacterModelController.yanyun = null;
        }

        PlayerController.Instance.mCharacterAnimModel.StopIdle();
        EnvironmentMgr.instance.PlayEnvironmentBGM(true);
        PlayerController.Instance.mCharacterAnimModel.SetTrigger(CHARACTER_ANIMATOR_PARAMETER.TIdle2Run);

        SingletonOnAwake<WildCatContainer>.Instance.StartMoveThiefThread();

        float dTime = Time.time;


        bool bTriggerPet = false;
        // Waits 2 s for the idle-to-run animation before the player model is scaled; the selected
        // pet joins the runner after 0.25 s.
        while (Time.time - dTime <= WAIT_TO_TRIGGER_PLAYER_START)
        {
            if (!bTriggerPet && Time.time - dTime >= WAIT_TO_TRIGGER_PET_START)
            {
                bTriggerPet = true;
                HomeSceneMgr.instance.InitPet();
                PetControl.Instance.SetPetScene(PlayerController.Instance.mTranSelf, PetScene.Run);
            }
            yield return null;
        }
        PlayerController.Instance.mCharacterAnimModel.mChacheModelGo.ScaleModelTo();

        READY_2_RUN = false;
        PlayerController.Instance.mCharacterAnimModel.SetFloat(CHARACTER_ANIMATOR_PARAMETER.RunningBlendThresholds, 0);
        ThemeMgr.UpdateThemeInfo();

        bool isTriggerNewGuide = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);
        // A five-entry array of false values is passed to turn off player input while the level
        // guide runs.
        if (isTriggerNewGuide)
            ISingleton<GameControl>.Instance.SetInputAble(new bool[5]);

        IEnumerator preInitTrack = RoadController.Instance.InitData(isTriggerNewGuide);
        // About 0.5 seconds of deltaTime is allowed. On timeout, a message is logged and the run
        // continues even if preInitTrack has not finished.
        float overtime = 0;
        float overTime_max = 0.5f;
        while (!READY_2_RUN)
        {
            overtime += Time.deltaTime;
            if (overtime > overTime_max)
            {
                Debug.Log("异常，等待超时");
                break;
            }
            preInitTrack.MoveNext();
            yield return null;
        }


        Vector3 startPos = PlayerController.Instance.IdlePlayerPos;
        float dStartTime = Time.time;
        SingletonOnAwake<CameraController>.Instance.enabled = true;
        PlayerController.Instance.mTranSelf.eulerAngles = mPlayerStartPath.GetInitAngles();
        PlayerController.Instance.mCharacterAnimModel.transform.localEulerAngles = Vector3.zero;
        IEnumerator preGameThread = mGameController.PreStartGame();
        mCameraController.mStopFollowTrans = false;
        mCameraController.LerpCamera(2.6599998f);
        bool bStartLerp = false;
        while (Time.time - dStartTime <= IDLE_2_RUN_DURATION)
        {
            // Goes from 0 to 1 across the 2.8 second path. Position, facing, scale and the shader
            // offsets are all driven by it.
            float dRatio = (Time.time - dStartTime) / IDLE_2_RUN_DURATION;

            Vector3 vctPlayerPos = mPlayerStartPath.Interp(dRatio);
            mPlayerController.mTranSelf.position = vctPlayerPos;

            Vector3 vctSpeed = mPlayerStartPath.Velocity(dRatio);
            // Faces the player along the path's velocity at the current point.
            PlayerController.Instance.mTranSelf.LookAt(vctPlayerPos + vctSpeed * 0.1f);
            if (dRatio <= 0.2f)
            {
                // During the first 20% of the path, about 0.56 seconds, the player shrinks from
                // 1.7 to 1. At a ratio of 0.1, the scale is 1.35.
                float dTargetScale = Mathf.Lerp(1.7f, 1, dRatio * 5);
                PlayerController.Instance.mTranSelf.localScale = new Vector3(dTargetScale, dTargetScale, dTargetScale);
            }
            else
                PlayerController.Instance.mTranSelf.localScale = Vector3.one;
            // Global shader offsets ease from 0 toward -0.005 and -0.003 by the end of the path.
            Shader.SetGlobalFloat("_XOffset", Mathf.Lerp(0, -0.005f, dRatio));
            Shader.SetGlobalFloat("_YOffset", Mathf.Lerp(0, -0.003f, dRatio));    

            Vector3 followmePos = mPlayerController.mTranSelf.position + mPlayerController.mSrceRelativePos;
            mCameraController.UpdateFollowTrans(followmePos, mPlayerController.mTranSelf.forward);
            preGameThread.MoveNext();
            // From 1.4 seconds onward, the skybox is updated every frame.
            if (Time.time - dStartTime >= 1.4f)
            {
                SingletonOnAwake<SkyBoxManager>.Instance.UpdateSkyBoxWithCamera();
            }
            yield return null;
        }

        // Called once the path time runs out, after the last pre-start step.
        ISingleton<GameControl>.Instance.StartGame();

    }

    /// <summary>
    /// Empty override, so swipes are ignored during the intro.
    /// </summary>
    public override void HandleSwipe(TouchSceenDir swipeDir, Vector3 inputMousePos)
    {

    }
}
