/// <summary>
/// 触发操作类型
/// </summary>
public enum GUIDE_CLICK_TYPE
{
    /// <summary>
    /// 空
    /// </summary>
    None,
    /// <summary>
    /// 方向
    /// </summary>
    Direction,
    /// <summary>
    /// 最大值
    /// </summary>
    MAX             =   99,
}
