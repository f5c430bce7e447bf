/*
 * Applies a start-scene theme chosen by a remote switch. Start reads the switch's themeType, and
 * that picks the mid-autumn or Halloween setup. Each setup instantiates its prefab once under this
 * object and swaps the moon material. IsTriggerTheme lets other scripts ask which theme is active.
 * It answers None until Init has parsed the switch.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 主题管理脚本
/// </summary>
public class SceneThemeMgr : ISingleton<SceneThemeMgr> {

	const string ThemePath_ZhongQiuJie = "Prefabs/StartScene/Theme_ZhongQiuJie";
	const string ThemePath_Halloween = "Prefabs/StartScene/Theme_Halloween";
	/// <summary>
	/// Stays at its default None when the switch is closed, has no data, or themeType does not
	/// parse.
	/// </summary>
	SceneThemeType ThemeType;

	GameObject _themeScene;
	[SerializeField] GameObject _moon;
	[SerializeField] GameObject odi;

	public string SuffixName = "_00";

	ZhongQiuJie _ZhongQiuJie;

	/// <summary>
	/// Does nothing until InitZhongQiuJie has found the ZhongQiuJie component on the instantiated
	/// prefab.
	/// </summary>
	public void SetActiveEffectZhongQiuJie(bool value)
	{
		if (_ZhongQiuJie != null)
		{
			if (_ZhongQiuJie.effects != null)
			{
				_ZhongQiuJie.effects.gameObject.SetActive(value);
			}
		}
	}

	void Start () {
		//如果开关是打开的，才应用主题
		Init();
	}

	void Init()
	{
		if (!PublicSwitch.Instance.IsSwitchOpen(SwitchType.SceneTheme))
			return;
		Hashtable data = PublicSwitch.Instance.GetSwitchData(SwitchType.SceneTheme);
		if (data == null)
			return;

		int type = 0;
		// The text is cast straight to the enum, e.g. "2" gives Halloween. A number with no enum
		// member falls to the default case and sets nothing up.
		if (int.TryParse(data["themeType"].ToString(), out type))
		{
			ThemeType = (SceneThemeType)type;
		}

		switch (ThemeType)
		{
			case SceneThemeType.ZhongQiuJie:
				SuffixName = "_00";
				InitZhongQiuJie();
				break;
			case SceneThemeType.Halloween:
				InitHalloween();
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// 判断是否属于某个主题
	/// </summary>
	public bool IsTriggerTheme(SceneThemeType value)
	{
		// IsTriggerTheme(None) returns false even when no theme is active.
		if (ThemeType == SceneThemeType.None) return false;
		return ThemeType == value;
	}

	/// <summary>
	/// 判断是否有主题
	/// </summary>
	public bool IsTriggerTheme()
	{
		return ThemeType != SceneThemeType.None;
	}

	void InitZhongQiuJie()
	{
		// The null check keeps repeated calls from instantiating the prefab twice.
		if (_themeScene == null)
		{
			GameObject go = Resources.Load<GameObject>(ThemePath_ZhongQiuJie);
			if (go != null)
			{
				// odi is shown for the mid-autumn theme and hidden for Halloween.
				odi.SetActive(true);

				_themeScene = GameObject.Instantiate(go) as GameObject;
				_themeScene.transform.parent = this.transform;
				_themeScene.transform.localPosition = Vector3.zero;

				_ZhongQiuJie = _themeScene.GetComponent<ZhongQiuJie>();

				// Effects are on only when the environment is not in daytime.
				if (EnvironmentMgr.instance.PresentedDaytime == EnvironmentDaytime.Day)
				{
					SetActiveEffectZhongQiuJie(false);
				}
				else
				{
					SetActiveEffectZhongQiuJie(true);
				}
			}
		}

		if (_moon != null)
		{
			Renderer render = _moon.GetComponent<Renderer>();
			if (render != null)
			{
				Material mat = Resources.Load("Materials/moon_2") as Material;
				if (mat != null) {
					render.material = mat;
				}
			}
		}

		// Example: 1536/2048 = 0.75 resets both gift boxes to the origin, while 1080/1920 = 0.5625
		// leaves them in place.
		float value = (float)Screen.width / (float)Screen.height;
		if (value >= 0.7) {
			// pad
			GameObject liwu1 = GameObject.Find("liwu1");
			if (liwu1 != null) {
				liwu1.transform.localPosition = Vector3.zero;
			}

			GameObject liwu2 = GameObject.Find("liwu2");
			if (liwu2 != null) {
				liwu2.transform.localPosition = Vector3.zero;
			}
		}
	}
	void InitHalloween()
	{
		if (_themeScene == null)
		{
			GameObject go = Resources.Load<GameObject>(ThemePath_Halloween);
			if (go != null)
			{
				odi.SetActive(false);

				_themeScene = GameObject.Instantiate(go) as GameObject;
				_themeScene.transform.parent = this.transform;
				_themeScene.transform.localPosition = Vector3.zero;
			}
		}

		if (_moon != null)
		{
			Renderer render = _moon.GetComponent<Renderer>();
			if (render != null)
			{
				Material mat = Resources.Load("Materials/moon_2") as Material;
				if (mat != null)
				{
					render.material = mat;
				}
			}
		}
	}

	/// <summary>
	/// Destroys only the instantiated theme prefab. The moon material and odi are left as they are.
	/// </summary>
	public void Clear()
	{
		if (_themeScene != null)
			GameObject.Destroy(_themeScene);
	}
}
