/// <summary>
/// 技能类型
/// </summary>
public enum ENUM_SKILL_TYPE
{
    /// <summary>
    /// 无
    /// </summary>
    NONE               = 0,
    /// <summary>
    /// 2段跳
    /// </summary>
    TWO_JUMPS          = 1,
    /// <summary>
    /// 无敌
    /// </summary>
    INVINCIBLE_CHARGE  = 2,
    /// <summary>
    /// 双倍金币
    /// </summary>
    DOUBLE_GOLD = 3,
    /// <summary>
    /// 高分
    /// </summary>
    HIGH_SCORE  = 4,
    /// <summary>
    /// MAX is 5, one past HIGH_SCORE. It equals the count of members including NONE.
    /// </summary>
    MAX         = 5,
}
