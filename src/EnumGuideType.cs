using UnityEngine;

/// <summary>
/// 新手引导类型
/// </summary>
public enum EnumGuideType
{
    /// <summary>
    /// None, Home and Shower are 0 to 2. Level jumps to 99 and Max is 100, so the values are not
    /// contiguous.
    /// </summary>
    None,
    /// <summary>
    /// 主界面
    /// </summary>
    Home,
    /// <summary>
    /// 喷淋
    /// </summary>
    Shower,
    /// <summary>
    /// 升级
    /// </summary>
    Level = 99,
    /// <summary>
    /// 最大新手引导类型
    /// </summary>
    Max = 100,
}
