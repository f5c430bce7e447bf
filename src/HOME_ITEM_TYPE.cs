/// <summary>
/// 家园道具
/// </summary>
public enum HOME_ITEM_TYPE
{
    /// <summary>
    /// INVALID is 0. Item kinds start at 1.
    /// </summary>
    INVALID,
    /// <summary>
    /// 装饰
    /// </summary>
    DECORATE,
    /// <summary>
    /// 食物
    /// </summary>
    FOOD,
    /// <summary>
    /// 药品
    /// </summary>
    MEDICINE,
}
