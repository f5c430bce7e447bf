/// <summary>
/// The integer values are the themeType codes read from the switch data.
/// </summary>
public enum SceneThemeType
{
    /// <summary>
    /// None means no theme is applied.
    /// </summary>
    None,//无主题
    ZhongQiuJie,//中秋
    Halloween,//万圣节
}
