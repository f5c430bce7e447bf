/// <summary>
/// 新手引导状态
/// </summary>
public enum GUIDE_FINGER_STATE
{
    /// <summary>
    /// 等待开始引导
    /// </summary>
    Waiting2StartGuide,
    /// <summary>
    /// 正在引导
    /// </summary>
    Guiding,
    /// <summary>
    /// 等待下一个新手引导
    /// </summary>
    Waiting2NextRoundGuide,
    /// <summary>
    /// 等待下一次
    /// </summary>
    Waiting2NextTurn,
}
