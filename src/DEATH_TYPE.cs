/// <summary>
/// 人物死亡原因
/// </summary>
public enum DEATH_TYPE
{
    /// <summary>
    /// 碰撞立方体死亡
    /// </summary>
    DeathBounce,

    /// <summary>
    /// 踩地刺死亡
    /// </summary>
    DeathStumble,

    /// <summary>
    /// 碰撞移动火车死亡
    /// </summary>
    DeathMovingTrain,

    /// <summary>
    /// boss攻击死亡
    /// </summary>
    DieByBossHit,

    /// <summary>
    /// PVP超时死亡
    /// </summary>
    PvpTimeout,

    /// <summary>
    /// None is last, with value 5. default(DEATH_TYPE) is DeathBounce, not None.
    /// </summary>
    None,
}
