/// <summary>
/// 新手引导状态改变
/// </summary>
public enum EnumGuideEvent
{
    /// <summary>
    /// None is 0. Real events start at 1.
    /// </summary>
    None,
    /// <summary>
    /// 开始新步骤
    /// </summary>
    OnEnterNewGuideStep,
    /// <summary>
    /// 离开新步骤
    /// </summary>
    OnLeaveNewGuideStep,
    /// <summary>
    /// 完成新手引导
    /// </summary>
    OnFinishNewGuideGroup,

    /// <summary>
    /// Max is 4 and marks the end of the range.
    /// </summary>
    Max,
}
