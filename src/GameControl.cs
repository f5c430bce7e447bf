/*
 * Runs a game round. The round goes through game modes (GameMode components on this object or
 * below, one per GAME_MODE_TYPE): ChangeMode ends the current mode and begins the next; its
 * Begin is stepped here once a frame (the modes step their own helpers the same way), so a
 * paused round simply stops stepping. While the round runs, each frame advances the round
 * counters, clears the road behind and turns finger swipes into the mode's HandleSwipe.
 * The round starts with ChangeMode(GAME_MODE_TYPE.PreGame): PreGameMode prepares it through
 * PreStartGame and then calls StartGame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameControl : ISingleton<GameControl>
{
    private const float SWIPE_MIN_PIXELS = 50f;         // 识别为滑动的最小距离
    private const int INPUT_TYPE_COUNT = 5;             // Up, Down, Left, Right, Click

    private Dictionary<GAME_MODE_TYPE, GameMode> m_dicModes = new Dictionary<GAME_MODE_TYPE, GameMode>();
    private GameMode m_kCurrentMode;
    private IEnumerator m_kModeThread;
    private float m_dModeRestTime;
    private Action m_kOnModeEnd;

    // 暂停前的模式
    private GameMode m_kPausedMode;
    private IEnumerator m_kPausedModeThread;

    private bool m_bStartedGame;
    private bool m_bPausedGame;
    private bool[] m_arrInputAble;

    private bool m_bTouching;
    private bool m_bSwiped;
    private Vector3 m_vctTouchStart;

    public bool HasStartedGame
    {
        get { return m_bStartedGame; }
    }

    public bool HasPausedGame
    {
        get { return m_bPausedGame; }
    }

    void Awake()
    {
        GameMode[] arrModes = GetComponentsInChildren<GameMode>(true);
        for (int i = 0; i < arrModes.Length; i++)
        {
            if (!m_dicModes.ContainsKey(arrModes[i].ModeType))
            {
                m_dicModes.Add(arrModes[i].ModeType, arrModes[i]);
            }
        }
        SetInputAble(null);
    }

    public bool IsCurrentModeType(GAME_MODE_TYPE eType)
    {
        return m_kCurrentMode != null && m_kCurrentMode.ModeType == eType;
    }

    public void ChangeMode(GAME_MODE_TYPE eType, Action kOnModeEnd)
    {
        ChangeMode(eType, 0, kOnModeEnd, 0);
    }

    /// <summary>
    /// Ends the current mode (its kOnModeEnd runs) and begins eType with iSubType. With
    /// dDuration &gt; 0 the round goes back to running after that many seconds.
    /// </summary>
    public void ChangeMode(GAME_MODE_TYPE eType, float dDuration, Action kOnModeEnd, int iSubType = 0)
    {
        GameMode kNext;
        if (!m_dicModes.TryGetValue(eType, out kNext))
        {
            Debug.LogError("GameControl: no game mode " + eType);
            return;
        }
        EndCurrentMode();
        m_kCurrentMode = kNext;
        m_kCurrentMode.modeSubType = iSubType;
        m_dModeRestTime = dDuration;
        m_kOnModeEnd = kOnModeEnd;
        m_kModeThread = m_kCurrentMode.Begin();
    }

    private void EndCurrentMode()
    {
        if (m_kCurrentMode != null)
        {
            GameMode kOld = m_kCurrentMode;
            m_kCurrentMode = null;
            m_kModeThread = null;
            kOld.End();
        }
        if (m_kOnModeEnd != null)
        {
            Action kOnEnd = m_kOnModeEnd;
            m_kOnModeEnd = null;
            kOnEnd();
        }
    }

    /// <summary>
    /// Which inputs the round takes, indexed by TouchSceenDir (Up, Down, Left, Right, Click);
    /// null allows them all.
    /// </summary>
    public void SetInputAble(bool[] arrAble)
    {
        m_arrInputAble = new bool[INPUT_TYPE_COUNT];
        for (int i = 0; i < INPUT_TYPE_COUNT; i++)
        {
            m_arrInputAble[i] = arrAble == null || (i < arrAble.Length && arrAble[i]);
        }
    }

    /// <summary>
    /// Prepares the round while the runner runs up to the track: one step a frame. The revive
    /// offers and the dress's free revives start again.
    /// </summary>
    public IEnumerator PreStartGame()
    {
        m_bStartedGame = false;
        m_bPausedGame = false;
        BossRoadController.OnStartGame();
        DizzyController.OnStartGame();
        RevivePushPackageMgr.ResetData();
        RevivePushCharacterMgr.ResetData();
        PlayerProperty.mReviveAdd_Dress.Value = ElfMgr.GetReviveTimeByDress(ElfMgr.ElfData.selectedElfId);
        PlayerProperty.mMoveSpeed.Value = 0;
        yield return null;
        GameRoundInfo.Init();
        yield return null;
        while (true)
        {
            yield return null;
        }
    }

    /// <summary>
    /// The run proper: the runner goes onto the track and the running mode begins.
    /// </summary>
    public void StartGame()
    {
        m_bStartedGame = true;
        m_bPausedGame = false;
        PlayerProperty.mMoveSpeed.Value = GameRoundInfo.MIN_MOVE_SPEED * GameRoundInfo.m_dStartSpeedRatio;
        if (PlayerController.Instance != null)
        {
            PlayerController.Instance.ResetToTrack();
        }
        ChangeMode(GAME_MODE_TYPE.Running, null);
    }

    /// <summary>
    /// Ends the round (after its result): no mode runs and the scene goes back to its start.
    /// </summary>
    public void EndGame()
    {
        EndCurrentMode();
        m_bStartedGame = false;
        m_bPausedGame = false;
        m_kPausedMode = null;
        m_kPausedModeThread = null;
        PropItemEffectManager.ClearItemEffect();
        DizzyController.OnEndGame();
        if (RoadController.Instance != null)
        {
            RoadController.Instance.OnDeswapAllTrackPiece();
        }
        if (SingletonOnAwake<SkyBoxManager>.Instance != null)
        {
            SingletonOnAwake<SkyBoxManager>.Instance.OnEndGame();
        }
        // The death muted the music; the environment's music of the main page plays again.
        AudioManager.Instance.MuteBGM(false);
        EnvironmentMgr.instance.PlayEnvironmentBGM();
    }

    /// <summary>
    /// Holds the round: the current mode stops where it is and the pause mode runs.
    /// </summary>
    public void PauseGame()
    {
        if (m_bPausedGame)
        {
            return;
        }
        m_bPausedGame = true;
        m_kPausedMode = m_kCurrentMode;
        m_kPausedModeThread = m_kModeThread;
        GameMode kPauseMode;
        if (m_dicModes.TryGetValue(GAME_MODE_TYPE.GamePauseMode, out kPauseMode))
        {
            m_kCurrentMode = kPauseMode;
            m_kModeThread = kPauseMode.Begin();
        }
        else
        {
            m_kModeThread = null;
        }
    }

    /// <summary>
    /// Goes on with the mode that was running when the round was paused.
    /// </summary>
    public void UnPauseGame()
    {
        if (!m_bPausedGame)
        {
            return;
        }
        m_bPausedGame = false;
        if (m_kCurrentMode != null && m_kCurrentMode != m_kPausedMode)
        {
            m_kCurrentMode.End();
        }
        m_kCurrentMode = m_kPausedMode;
        m_kModeThread = m_kPausedModeThread;
        m_kPausedMode = null;
        m_kPausedModeThread = null;
        if (PlayerController.Instance != null && PlayerController.Instance.mCharacterAnimModel != null)
        {
            PlayerController.Instance.mCharacterAnimModel.SetAnimatorState(true);
        }
    }

    void Update()
    {
        if (m_kModeThread != null)
        {
            m_kModeThread.MoveNext();
        }

        if (!m_bStartedGame || m_bPausedGame)
        {
            return;
        }

        // Time, distance and score go on only while the runner runs (not in death, revive or the result).
        if (IsCurrentModeType(GAME_MODE_TYPE.Running) || IsCurrentModeType(GAME_MODE_TYPE.MagicFly))
        {
            GameRoundInfo.OnUpdate();
        }
        DizzyController.OnUpdate(Time.deltaTime);
        if (RoadController.Instance != null)
        {
            RoadController.Instance.CheckDespawnRoad();
        }

        if (m_dModeRestTime > 0)
        {
            m_dModeRestTime -= Time.deltaTime;
            if (m_dModeRestTime <= 0 && !IsCurrentModeType(GAME_MODE_TYPE.Running))
            {
                ChangeMode(GAME_MODE_TYPE.Running, null);
            }
        }

        UpdateInput();
    }

    /// <summary>
    /// A finger drag longer than SWIPE_MIN_PIXELS is one swipe, in its main direction.
    /// </summary>
    private void UpdateInput()
    {
        if (Input.GetMouseButtonDown(0))
        {
            m_bTouching = true;
            m_bSwiped = false;
            m_vctTouchStart = Input.mousePosition;
        }
        if (m_bTouching && !m_bSwiped && Input.GetMouseButton(0))
        {
            Vector3 vctDelta = Input.mousePosition - m_vctTouchStart;
            if (vctDelta.magnitude >= SWIPE_MIN_PIXELS)
            {
                m_bSwiped = true;
                TouchSceenDir eDir;
                if (Mathf.Abs(vctDelta.x) > Mathf.Abs(vctDelta.y))
                {
                    eDir = vctDelta.x < 0 ? TouchSceenDir.Left : TouchSceenDir.Right;
                }
                else
                {
                    eDir = vctDelta.y > 0 ? TouchSceenDir.Up : TouchSceenDir.Down;
                }
                if (m_kCurrentMode != null && m_arrInputAble[(int)eDir])
                {
                    m_kCurrentMode.HandleSwipe(eDir, Input.mousePosition);
                }
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            m_bTouching = false;
        }
    }
}
