public enum HOME_FOOD_TYPE
{
    /// <summary>
    /// INVALID is 0, so an unset food type reads as INVALID.
    /// </summary>
    INVALID,
    /// <summary>
    /// 主食
    /// </summary>
    BREAKFAST,
    /// <summary>
    /// 蔬菜
    /// </summary>
    VEGETABLES,
}
