/// <summary>
/// BOSS公路枚举
/// </summary>
public enum BOSS_ROAD_STATE
{
    /// <summary>
    /// 空
    /// </summary>
    None,
    /// <summary>
    /// 开始
    /// </summary>
    Start,
    /// <summary>
    /// 循环
    /// </summary>
    Loop,
    /// <summary>
    /// 结束
    /// </summary>
    End,
}
