/// <summary>
/// 家园药品状态
/// </summary>
public enum HOME_MEDICINE_TYPE
{
    /// <summary>
    /// INVALID is 0. Medicine states start at 1.
    /// </summary>
    INVALID,
    /// <summary>
    /// 饥饿
    /// </summary>
    HUNGER,
    /// <summary>
    /// 治疗
    /// </summary>
    RECOVER,
    /// <summary>
    /// 能量
    /// </summary>
    ENERGY,
}
