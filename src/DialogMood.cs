/// <summary>
/// 心情常量
/// </summary>
public enum DialogMood
{
    /// <summary>
    /// 平常
    /// </summary>
    Common,
    /// <summary>
    /// 开心
    /// </summary>
    Happy,
    /// <summary>
    /// 眩晕
    /// </summary>
    Dizzy
}
