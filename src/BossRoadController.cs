/*
 * Tracks, in static state, which boss road segment the runner should generate next. A trigger
 * moves None to Start, and GetNextRoadDataName then hands out a segment name and advances the
 * state. It stays on the loop segment until the end trigger, then returns the end segment once and
 * goes back to None.
 */

public class BossRoadController
{
    public static int m_dCurrentBossNumOneRound = 0;    //当前打完的boss数
    private const int BOSS_MAX_NUM_ONE_ROUND = 3;       //每一轮打多少个boss
    private static BOSS_ROAD_STATE m_dBossRoadState = BOSS_ROAD_STATE.None;

    private const string BOSS_START_ROADDATA_NAME = "BossStart";    //跑酷里 连接boss一开始的roaddata
    private const string BOSS_LOOP_ROADDATA_NAME = "BossLoop";      //跑酷里大boss的roaddata
    private const string BOSS_END_ROADDATA_NAME = "BossEnd";        //跑酷里boss出现之前的路
    private const string MONSTER_ROADDATA_NAME = "MonsterRoad";

    //--------Road状态属性------------------
    public static BOSS_ROAD_STATE BossRoadState
    {
        get { return m_dBossRoadState; }
    }
    //----------------------------------------------

    //获取boss roaddata名字
    public static string GetNextRoadDataName()
    {
        // Each call can change state, so call it once per generated segment; in None it returns an
        // empty string.
        switch (m_dBossRoadState)
        {
            case BOSS_ROAD_STATE.None:
                return string.Empty;
            case BOSS_ROAD_STATE.Start:
                m_dBossRoadState = BOSS_ROAD_STATE.Loop;
                return BOSS_START_ROADDATA_NAME;
            case BOSS_ROAD_STATE.Loop:
                return BOSS_LOOP_ROADDATA_NAME;
            case BOSS_ROAD_STATE.End:
                m_dBossRoadState = BOSS_ROAD_STATE.None;
                return BOSS_END_ROADDATA_NAME;
            default:
                return string.Empty;
        }
    }

    //初始化
    public static void OnStartGame()
    {
        // Called at game start so the boss count and state from an earlier run do not carry over.
        m_dCurrentBossNumOneRound = 0;
        m_dBossRoadState = BOSS_ROAD_STATE.None;
    }

    //转到下一个RoadData
    public static void OnGoToNextTrack(RoadDataStruct kRoadData)
    {
    }

    //生成连接BOSS之间的道路
    public static void TriggerGenerateBossStartRoad()
    {
        // Starts a boss section only from None while fewer than three bosses are done this round;
        // calls in any other state are ignored.
        if (m_dCurrentBossNumOneRound < BOSS_MAX_NUM_ONE_ROUND && m_dBossRoadState == BOSS_ROAD_STATE.None)
        {
            m_dBossRoadState = BOSS_ROAD_STATE.Start;
        }
    }

    //生成boss主体的终结
    public static void TriggerGenerateBossEndRoad()
    {
        if (m_dBossRoadState == BOSS_ROAD_STATE.Loop)
        {
            m_dBossRoadState = BOSS_ROAD_STATE.End;
        }
    }

}
