/*
 * Holds the theme's effects object, which SceneThemeMgr toggles by time of day.
 */
using UnityEngine;

public class ZhongQiuJie : MonoBehaviour {
	public GameObject effects;
}
