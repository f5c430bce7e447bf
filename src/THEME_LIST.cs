using System.Collections.Generic;

/// <summary>
/// The run's scene themes, in the order of SkyBoxManager's sky boxes: a theme's index here is the
/// index of its sky box. ThemeMgr names the one theme the game plays, "Prague".
/// </summary>
public class THEME_LIST
{
    public static readonly List<string> m_staticThemeList = new List<string> { "Prague" };
}
