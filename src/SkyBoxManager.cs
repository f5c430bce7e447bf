/*
 * Singleton holding one skybox renderer per theme, indexed by the theme's position in
 * THEME_LIST.m_staticThemeList. OnStartGame enables only the current theme's skybox, and Update
 * then keeps the skybox placed relative to the camera while a game runs. OnEndGame restores the
 * position and rotation saved in Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkyBoxManager : SingletonOnAwake<SkyBoxManager> {

	public Renderer CurrentSkyBoxRenderer
	{
		get {
			// An unknown theme (index -1) falls back to the first renderer.
			return m_arrSkyBoxs[THEME_LIST.m_staticThemeList.IndexOf( ThemeMgr.m_kCurrentTheme) < 0 ? 0: THEME_LIST.m_staticThemeList.IndexOf(ThemeMgr.m_kCurrentTheme)];
		}
	}

	PlayerController mPlayerController;
	CameraController mCameraController;
	Vector3 m_vctStartScenePos;
	Quaternion m_kStartSceneRotation;
	[SerializeField]
	List<Renderer> m_arrSkyBoxs;

	public override void Awake()
	{
		base.Awake();
		m_vctStartScenePos = mCacheTransform.position;
		m_kStartSceneRotation = mCacheTransform.rotation;
	}
	void Start()
	{
		mPlayerController = PlayerController.Instance;
		mCameraController = CameraController.Instance;
	}

	public void OnStartGame()
	{
		int idx = THEME_LIST.m_staticThemeList.IndexOf(ThemeMgr.m_kCurrentTheme);
		// If the theme is not listed, every renderer keeps its current enabled state.
		if (idx >= 0) {
			for (int i = 0, iCount = m_arrSkyBoxs.Count; i < iCount; ++i) {
				m_arrSkyBoxs [i].enabled = false;
			}
			m_arrSkyBoxs [idx].enabled = true;
		}
	}


	// Update is called once per frame
	void Update () {
		if (GameControl.Instance.HasStartedGame) {
			UpdateSkyBoxWithCamera ();
		}
	}

	public void UpdateSkyBoxWithCamera()
	{
		Vector3 pos = mCameraController.CacheTransform.position;
		// Lerp clamps the ratio, so height stays between 11 and 16; e.g. camera y 5.25 gives ratio
		// 0.5 and height 13.5.
		float dRatio = pos.y / 10.5f;
		// Needs Start to have cached the camera controller, since mCameraController is only set
		// there.
		mCacheTransform.position = new Vector3 (7.2f, Mathf.Lerp (11, 16, dRatio), mCameraController.CacheTransform.position.z - 84.3f);
		mCacheTransform.rotation = Quaternion.Euler(new Vector3( 0,180,0));
	}


	public void OnEndGame()
	{
		mCacheTransform.position = m_vctStartScenePos;
		mCacheTransform.rotation = m_kStartSceneRotation;
	}
}
