/*
 * Stores the current theme name and makes the skybox manager apply it.
 */
using UnityEngine;
public class ThemeMgr  {
	
	public static string m_kCurrentTheme = "Prague";

	public static void UpdateThemeInfo()
	{
		m_kCurrentTheme = "Prague";
		SingletonOnAwake<SkyBoxManager>.Instance.OnStartGame();
	}

}
