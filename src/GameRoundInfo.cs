/*
 * Holds static per-round statistics: distance run, play time, collected coins, items, revive
 * counts and score. OnUpdate, called once per frame, adds distance from the current speed, adds
 * play time, raises the speed over time and awards one base score point for each unit of distance.
 * Reset zeroes the counters, and Init resets them before setting the start speed ratio and opening
 * the gameplay page.
 */
using UnityEngine;

public class GameRoundInfo
{
    #region INNER ROUND STATIC INFO

    /// <summary>
    /// Base points per unit of distance, per silver coin and per gold coin, before AddScore's
    /// scaling.
    /// </summary>
    private const int DIST_POINT = 1;
    private const int SILVER_2_SCORE = 5;
    private const int GOLD_2_SCORE = 10;

    public static VarFloat mRunDistance = new VarFloat();//角色奔跑路程
    public static VarFloat mPlayTime = new VarFloat();//game duration
    public static VarInt OneRoundDeathCount = new VarInt();

    public static VarInt OneRoundReviveCount_dress = new VarInt();
    public static VarInt OneRoundReviveCount_diamond = new VarInt();
    public static VarInt OneRoundReviveCount_vip = new VarInt();
    public static VarInt OneRoundReviveCost_diamond = new VarInt();

    //该场景中所进入的关卡所在的index
    public static VarInt mSceneLevel = new VarInt();
    public static VarInt MovieReviveCount = new VarInt();

    /// <summary>
    /// Speed rises from MIN to MAX over MIN_2_MAX_TIME seconds of play. UpdateMoveSpeed reads all
    /// three.
    /// </summary>
    public static float MIN_MOVE_SPEED = 11;
    public static float MAX_MOVE_SPEED = 20;
    public static float MIN_2_MAX_TIME = 180;//相应时间然主角达到最大速度

    private static float SCENE_LEVEL_RATIO = 8.8f;

    public static VarInt CollectPropNum = new VarInt(0);//收集道具数量
    public static VarFloat Score = new VarFloat(0);//游戏分数

    public static VarInt SilverNum = new VarInt(0);//收集得银币数
    public static VarInt GoldNum = new VarInt(0);//收集得到的金币数
    public static VarInt _RealGoldNum = new VarInt(0);
    /// <summary>
    /// Every two silver coins count as one gold, rounded down. For example, 7 silver and 3 gold
    /// give 3 + 3 = 6. The value is recomputed into the shared _RealGoldNum on every read.
    /// </summary>
    public static VarInt RealGoldNum{
        get{
            _RealGoldNum.Value = Mathf.FloorToInt(SilverNum.Value / 2) + GoldNum.Value;
            return _RealGoldNum;
        }
    }    
    public static VarInt DiamondNum = new VarInt(0);//收集得到的钻石数量
    
    public static VarInt KillBoss = new VarInt(0);
    public static VarInt KickObstacleNum = new VarInt(0);
    public static VarInt PickPropNum = new VarInt(0);//获取道具数量
    public static VarInt PickExchangeNum = new VarInt(0);

    private static VarFloat m_dAddiveDistance = new VarFloat(0);//每移动到1ponit得临时路程变量
    //获得的红包道具数量
    public static VarInt RedPocketItemCount = new VarInt(0);
    //连续不跳的距离
    public static VarInt RunDistancesWithoutJump = new VarInt(0);
    public static float m_dStartSpeedRatio = 1;

    private static float m_dPlayTime2CaculateSpeed = 0;
    #endregion

    public static void Init(float dStartRatio = 1f)
    {
        Reset();
        // Set after Reset, since Reset leaves the ratio untouched.
        m_dStartSpeedRatio = dStartRatio;
        UIMgr.Get<BaseInGameUI>(UIPage.BaseInGameUI).OpenGamePlayPage();
    }

    public static void AddGoldItem(int val)
    {
        GoldNum.Value += val;
        AddScore(val * GOLD_2_SCORE);
    }
    
    public static void AddSilverItem(int val)
    {
        SilverNum.Value += val;
        AddScore(SILVER_2_SCORE * val);
    }
    
    //统一处理时间、路程、速度
    public static void OnUpdate()
    {
        // Distance uses the speed from the previous frame, because UpdateMoveSpeed only runs after
        // this line.
        float dDistance = Time.deltaTime * PlayerProperty.mMoveSpeed.Value;
        m_dAddiveDistance.Value += dDistance;
        mRunDistance.Value += dDistance;
        CollectLetterSaveData.AddiveRunDistance += dDistance;
        mPlayTime.Value += Time.deltaTime;
        UpdateMoveSpeed();
        // Only one point is removed per call. At speed 20 and 60 fps, each frame adds about 0.33,
        // so the leftover never builds up. The check is strict, so exactly 1.0 waits for the next
        // frame.
        if (m_dAddiveDistance.Value > DIST_POINT)
        {
            m_dAddiveDistance.Value -= DIST_POINT;
            AddScore(DIST_POINT);
        }
    }

    public static void OnGameResultShow()
    {
    }

    private static void UpdateMoveSpeed()
    {
        m_dPlayTime2CaculateSpeed += Time.deltaTime;
        // The ratio reaches 1 after 180 seconds. For example, with start ratio 1 and SPEED_RATIO
        // 0, speed is 11 at 0 s, 15.5 at 90 s and 20 from 180 s onward.
        float dRatio = Mathf.Clamp01(m_dPlayTime2CaculateSpeed / MIN_2_MAX_TIME);
        PlayerProperty.mMoveSpeed.Value = Mathf.Lerp(MIN_MOVE_SPEED * m_dStartSpeedRatio + MagicEnergyEffect.SPEED_RATIO * 4, MAX_MOVE_SPEED + MagicEnergyEffect.SPEED_RATIO * 4, dRatio);
    }
    
    public static void AddScore(int point, bool bPlusPointRatioLV = true)
    {
        // Score gains point × 8.8 × the current multiplier. One gold coin gives 10 × 8.8 = 88 at
        // multiplier 1.
        Score.Value += point * SCENE_LEVEL_RATIO * PropItemEffectManager.GetMultiPointValue();
    }
    
    public static void Reset()
    {
        GoldNum.Value = _RealGoldNum.Value = PickExchangeNum.Value = PickPropNum.Value = KickObstacleNum.Value =
         KillBoss.Value = RedPocketItemCount.Value = OneRoundDeathCount.Value = DiamondNum.Value = SilverNum.Value = 0;

        OneRoundReviveCount_diamond.Value = 0;
        OneRoundReviveCount_dress.Value = 0;
        OneRoundReviveCount_vip.Value = 0;
        OneRoundReviveCost_diamond.Value = 0;
        MovieReviveCount.Value = 0;

        m_dAddiveDistance.Value = m_dPlayTime2CaculateSpeed = mPlayTime.Value = mRunDistance.Value = 0;
        Score.Value = 0;
        CollectPropNum.Value = 0;

        // Zeroing the magic energy bonus restarts the speed ramp without it.
        MagicEnergyEffect.SPEED_RATIO = 0;

        ChampionshipMgr.Instance.Clear();
    }
}
