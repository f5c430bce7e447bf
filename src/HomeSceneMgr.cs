/*
 * Keeps one home scene object, made on first use from a prefab, that holds a cached child room per
 * scene type and the player's decorations in it. GotoScene loads or reuses a room, hides the
 * previous one, and rebuilds its decorations through InitSceneDecorate. It then updates the role
 * and raises SceneChange. The decoration methods share m_decorateList, keyed by decorate id, and
 * switch each slot between the room's built-in day or night model and a spawned item prefab.
 * ChangeRole has no effect until InitRole has created the role components. While the object is
 * enabled, item-gain events from PlayerItemManager place newly obtained decorations into slots
 * that are still default.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HomeSceneMgr : MonoBehaviour
{
    //单例
    private static HomeSceneMgr m_instance;

    //当前场景类型
    private HOME_SCENE_TYPE m_curSceneType;
    //当前场景
    private GameObject m_curScene;
    //主角动作模块
    private HomeRoleAnimModel m_roleAnimModel;
    //主角控制模块
    private HomeRoleController m_roleControl;

	/// <summary>
	/// Animator of the shower head in the bathroom room. FindPentou looks it up lazily, because the
	/// bathroom exists only after it has been visited.
	/// </summary>
	Animator _animatorPentou;

	//家园界面爱心
	public Transform _aixinEffect;
	/// <summary>
	/// Records which pooled effect _aixinEffect came from, so ClearEffect_aixing can hand it back
	/// to EffectControl.
	/// </summary>
	public eEffectType currentAiXingEffectType;

	HomePetController m_petControl;

	Transform tran_pet;

    //主角切换事件
    public event Action RoleChange;
    //场景切换事件
    public event Action SceneChange;

    //已经创建的场景列表
    private Dictionary<int, GameObject> m_sceneList = new Dictionary<int, GameObject>();
    //装饰的家具列表
    private Dictionary<int, GameObject> m_decorateList = new Dictionary<int, GameObject>();
	public HOME_SCENE_TYPE CurSceneType
	{
		get { return m_curSceneType; }
	}
	public GameObject CurScene
	{
		get { return m_curScene; }
	}
	public HomeRoleAnimModel RoleAnimModel
	{
		get { return m_roleAnimModel; }
	}
	public HomeRoleController RoleControl
	{
		get { return m_roleControl; }
	}
    /// <summary>
    /// Lazily instantiates the HomeScene prefab and adds this component to the copy. If the prefab
    /// cannot be loaded it returns null, and the next access tries again.
    /// </summary>
    public static HomeSceneMgr instance
    {
        get
        {
            if(m_instance == null)
            {
                GameObject obj = Resources.Load<GameObject>("Prefabs/Home/HomeScene");
                if(obj != null)
                {
                    GameObject go = GameObject.Instantiate(obj) as GameObject;
                    m_instance = go.AddComponent<HomeSceneMgr>();
                }
            }

            return m_instance;
        }
    }

	/// <summary>
	/// Returns the heart effect to EffectControl's pool and clears both fields, but only when an
	/// effect exists and m_touching is false; while touching, the effect keeps running. It acts on
	/// the singleton's fields through instance.
	/// </summary>
	public void ClearEffect_aixing(bool m_touching)
	{
		if (instance._aixinEffect != null && m_touching==false)
		{
			EffectControl.Instance.RecycleEffect(instance.currentAiXingEffectType);
			instance.currentAiXingEffectType = eEffectType.None;
			instance._aixinEffect =null;
		}
	}

    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable means CloseScene, which deactivates the
    /// object, also stops item-gain handling until ShowScene reactivates it.
    /// </summary>
    private void OnEnable()
    {
        AddListener();
    }

    private void OnDisable()
    {
        RemoveListener();
    }
    public void AddListener()
    {
        PlayerItemManager.ItemAdd += ItemAddHandler;
    }
    public void RemoveListener()
    {
        PlayerItemManager.ItemAdd -= ItemAddHandler;
    }
    /// <summary>
    /// Adds the animation and controller components to the Player child on the first call and
    /// reuses them afterwards; without a Player child, Find returns null and this throws. The
    /// role's time-based values in HomeDataMgr are recalculated before both Init calls.
    /// </summary>
    public void InitRole(int roleId)
    {
        if(m_roleAnimModel == null)
        {
            m_roleAnimModel = transform.Find("Player").gameObject.AddComponent<HomeRoleAnimModel>();
        }

        if(m_roleControl == null)
        {
            m_roleControl = m_roleAnimModel.gameObject.AddComponent<HomeRoleController>();
        }

        HomeDataMgr.instance.CalculateTimeValueChange(roleId);

        //初始化角色
        m_roleAnimModel.Init(roleId);
        m_roleControl.Init(roleId);
    }
	/// <summary>
	/// Requires a HomePetController somewhere under this object, found while the scene is hidden
	/// too; if none exists m_petControl stays null and Init throws.
	/// </summary>
	public void InitPet(bool isOpen = true)
	{
		if (null == m_petControl)
		{
			m_petControl = GetComponentInChildren<HomePetController>(true);
		}

		m_petControl.Init(PetManager.Instance.CurrentPetId,isOpen);
	}
    /// <summary>
    /// Does nothing while the object is inactive, before InitRole has created the components, or
    /// when roleId is already the controller's role. Otherwise it tears down the old role, then
    /// re-initialises model and controller in InitRole's order, without the time recalculation.
    /// </summary>
    public void ChangeRole(int roleId)
    {
        if(gameObject.activeSelf && m_roleAnimModel != null && m_roleControl != null)
        {
            if(m_roleControl.RoleId == roleId)
            {
                return;
            }
            m_roleControl.OnRoleDestroy();
            m_roleAnimModel.Init(roleId);
            m_roleControl.Init(roleId);
        }
    }
    /// <summary>
    /// Maps the current room to a tracking code: living 1, dining 2, bed 3, bath 4, and any other
    /// type, INVALID included, to 8. For example, a bedroom button sends room code 3 along with
    /// BtnID.
    /// </summary>
    public void DsTrackBtnEventInHomeScene(string BtnID)
    {
        string roomCode = string.Empty;
        switch (instance.CurSceneType)
        {
            case HOME_SCENE_TYPE.LIVINGROOM:
                roomCode = "1";
                break;
            case HOME_SCENE_TYPE.DININGROOM:
                roomCode = "2";
                break;
            case HOME_SCENE_TYPE.BEDROOM:
                roomCode = "3";
                break;
            case HOME_SCENE_TYPE.BATHROOM:
                roomCode = "4";
                break;
            default:
                roomCode = "8";
                break;
        }
        GarfieldDsTrack.CustomEventFlow("homewnd_click", roomCode, BtnID, string.Empty);
    }
    public void GotoScene(HOME_SCENE_TYPE type)
    {
        // Re-entering the current type returns at once, so decorations are not rebuilt and
        // SceneChange is not raised.
        if(m_curSceneType == type)
        {
            return;
        }

        GameObject newScene = null;
        // Each room is created once and then cached, and it stays in the cache while hidden. A
        // null from CreateScene is cached too, so a type whose prefab is missing stays a no-op on
        // later visits.
        if(!m_sceneList.TryGetValue((int)type, out newScene))
        {
            newScene = CreateScene(type);
            m_sceneList.Add((int)type, newScene);
        }

        if(newScene != null)
        {
            // The old room is only hidden, not destroyed, so its spawned decorations stay in
            // m_decorateList.
            if(m_curScene != null)
            {
                m_curScene.SetActive(false);
            }

            // The old type is captured before it is overwritten, so the steps below can tell a
            // first entry (INVALID) and leaving the bathroom apart.
            HOME_SCENE_TYPE oldType = m_curSceneType;
            
            m_curSceneType = type;
            m_curScene = newScene;
            m_curScene.SetActive(true);

            // Decorations are rebuilt after the room is active and before the role and SceneChange
            // listeners run, so listeners see the final layout.
            InitSceneDecorate(m_curSceneType);

            //切换主角骨骼
            if(m_roleAnimModel != null)
            {
                m_roleAnimModel.ChangeScene();
            }

            //除了起始场景，角色的其它切换处理。
            if(oldType != HOME_SCENE_TYPE.INVALID)
            {
                if(m_roleControl != null)
                {
                    m_roleControl.ChangeScene();
                }

                //如果移出浴室，花洒设置为不激活状态。
                if(oldType == HOME_SCENE_TYPE.BATHROOM)
                {
                    if(_animatorPentou==null)
                    {
                        FindPentou();
                    }

                    if(_animatorPentou !=null)
                    {
                        // Parks the shower head 10 units up in local space and stops its animator
                        // until PlayPentouDown enables it again.
                        _animatorPentou.transform.localPosition=Vector3.up*10;
                        _animatorPentou.enabled=false;
                    }



                }
            }

            if(SceneChange != null)
            {
                SceneChange();
            }
        }
    }

	/// <summary>
	/// Looks up the shower animator if needed, re-enables it if it was disabled, and plays
	/// lingyu_down. Does nothing while the bathroom room has not been created.
	/// </summary>
	public void PlayPentouDown()
	{
		if(_animatorPentou==null)
		{
			FindPentou();

		}

		if(_animatorPentou !=null)
		{
			if(_animatorPentou.enabled==false)
			{_animatorPentou.enabled=true;}
			
			_animatorPentou.Play("lingyu_down");
		}


	}

	void FindPentou()
	{

		// The path depends on the bathroom copy keeping Unity's default (Clone) name, which
		// CreateScene leaves unchanged, and on it being parented under this object.
		Transform parent=transform.FindChild("Bathroom(Clone)/yushi01/pengtou");

		if(parent!=null)
		{
			_animatorPentou=parent.GetComponent<Animator>();

		}

		if(_animatorPentou !=null)
		{
			// A freshly found animator starts disabled, so it does not play until PlayPentouDown
			// asks.
			_animatorPentou.enabled=false;
			
		}

	}


    /// <summary>
    /// Only reactivates the object and leaves the current room and decorations as they were. The
    /// pet is reset only if InitPet has already found a controller.
    /// </summary>
    public void ShowScene(bool isStaging = false)
    {
        gameObject.SetActive(true);
        if (null != m_petControl)
        {
            m_petControl.ResetPet(isStaging);
        }
    }
    public void CloseScene()
    {
        // With the type set to INVALID, the next GotoScene runs fully even for the same room and
        // treats it as a first entry.
        m_curSceneType = HOME_SCENE_TYPE.INVALID;
        if(m_roleControl != null)
        {
            m_roleControl.OnRoleDestroy();
        }
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Clears every spawned decoration whose config type is this room. Then, for each config of the
    /// type, it shows the default day or night model or spawns the saved item.
    /// </summary>
    public void InitSceneDecorate(HOME_SCENE_TYPE type)
    {
        List<int> dList = new List<int>();
        foreach(var kv in m_decorateList)
        {
            if((int)type == ConfigHomeDecorate.GetByKey(kv.Key).Type)
            {
                Destroy(kv.Value);
                dList.Add(kv.Key);
            }
        }

        // Keys are removed after the loop because a Dictionary cannot be changed while it is being
        // enumerated.
        for(int i = 0; i < dList.Count; ++i)
        {
            m_decorateList.Remove(dList[i]);
        }

        GameObject scene = null;
        // If the room was never created nothing is spawned, although the old decorations were
        // still cleared above.
        if(m_sceneList.TryGetValue((int)type, out scene))
        {
            for(int i = 0; i < ConfigHomeDecorate.datas.Length; ++i)
            {
                ConfigHomeDecorate config = ConfigHomeDecorate.datas[i];
                if(ConfigHomeDecorate.datas[i].Type == (int)type)
                {
                    HomeDecorateData data =  HomeDataMgr.instance.HomeData.GetDecorateData(config.DecorateId);
                    Transform model = scene.transform.Find(config.DefaultModel);
                    Transform nightModel = string.IsNullOrEmpty(config.DefaultNightModel) ? null : scene.transform.Find(config.DefaultNightModel);
                    // A slot is default with no saved data, item 0, or the config's default item.
                    // For example, with DefaultItem 101, a saved 101 shows the built-in model,
                    // while a saved 205 hides it and spawns item 205.
                    bool isDefault = (data == null || data.ItemId == 0 || data.ItemId == config.DefaultItem);
                    // Night applies only when the config names a night model; with an empty
                    // DefaultNightModel the day model is also used at night.
                    bool isNight = ((EnvironmentMgr.instance.PresentedDaytime == EnvironmentDaytime.Night) && !string.IsNullOrEmpty(config.DefaultNightModel));
                    if(model != null)
                    {
                        // For a default slot, exactly one of the two built-in models is active;
                        // when a custom item is placed, both are off.
                        model.gameObject.SetActive(isDefault && !isNight);
                    }

                    if(nightModel != null)
                    {
                        nightModel.gameObject.SetActive(isDefault && isNight);
                    }

                    if(data != null && data.ItemId > 0 && data.ItemId != config.DefaultItem)
                    {
                        GameObject decorate = CreateDecorate(type, data.ItemId);
                        decorate.transform.parent = scene.transform;
                        // Keyed by data.DecorateId; Dictionary.Add throws if that key is already
                        // present.
                        m_decorateList.Add(data.DecorateId, decorate);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Applies itemId to one slot of the current room at once, without reading saved data. It
    /// destroys the slot's spawned object, shows the built-in model only when itemId is the
    /// default, and otherwise spawns the item under m_curScene, so a room must already have been
    /// entered.
    /// </summary>
    public void DecorateCurScene(int decorateId, int itemId)
    {
        ConfigHomeDecorate config = ConfigHomeDecorate.GetByKey(decorateId);
        if(config != null)
        {
            if(m_decorateList.ContainsKey(decorateId))
            {
                UnityEngine.GameObject.Destroy(m_decorateList[decorateId]);
                m_decorateList.Remove(decorateId);
            }

            Transform model = m_curScene.transform.Find(config.DefaultModel);
            Transform nightModel = string.IsNullOrEmpty(config.DefaultNightModel) ? null : m_curScene.transform.Find(config.DefaultNightModel);
            bool isDefault = (config.DefaultItem == itemId);
            bool isNight = ((EnvironmentMgr.instance.PresentedDaytime == EnvironmentDaytime.Night) && !string.IsNullOrEmpty(config.DefaultNightModel));
            if(model != null)
            {
                model.gameObject.SetActive(isDefault && !isNight);
            }

            if(nightModel != null)
            {
                nightModel.gameObject.SetActive(isDefault && isNight);
            }

            if(isDefault)
            {
                return;
            }

            GameObject go = CreateDecorate(m_curSceneType, itemId);
            go.transform.parent = m_curScene.transform;
            m_decorateList.Add(decorateId, go);
        }
    }
    /// <summary>
    /// Returns a slot to its built-in look: destroys the spawned decoration and shows whichever of
    /// the day or night default models matches the presented time.
    /// </summary>
    public void UnDecorateCurScene(int decorateId)
    {
        ConfigHomeDecorate config = ConfigHomeDecorate.GetByKey(decorateId);
        if(config != null)
        {
            if(m_decorateList.ContainsKey(decorateId))
            {
                UnityEngine.GameObject.Destroy(m_decorateList[decorateId]);
                m_decorateList.Remove(decorateId);
            }

            Transform model = m_curScene.transform.Find(config.DefaultModel);
            Transform nightModel = string.IsNullOrEmpty(config.DefaultNightModel) ? null : m_curScene.transform.Find(config.DefaultNightModel);
            bool isNight = ((EnvironmentMgr.instance.PresentedDaytime == EnvironmentDaytime.Night) && !string.IsNullOrEmpty(config.DefaultNightModel));
            if(model != null)
            {
                model.gameObject.SetActive(!isNight);
            }

            if(nightModel != null)
            {
                nightModel.gameObject.SetActive(isNight);
            }
        }
    }
    /// <summary>
    /// Re-applies one slot of the current room from the saved HomeDataMgr data, with the same rules
    /// as InitSceneDecorate, and leaves the other slots untouched.
    /// </summary>
    public void ResetDecorate(int decorateId)
    {
        ConfigHomeDecorate config = ConfigHomeDecorate.GetByKey(decorateId);
        if(config != null)
        {
            if(m_decorateList.ContainsKey(decorateId))
            {
                UnityEngine.GameObject.Destroy(m_decorateList[decorateId]);
                m_decorateList.Remove(decorateId);
            }

            HomeDecorateData data = HomeDataMgr.instance.HomeData.GetDecorateData(config.DecorateId);
            Transform model = m_curScene.transform.Find(config.DefaultModel);
            Transform nightModel = string.IsNullOrEmpty(config.DefaultNightModel) ? null : m_curScene.transform.Find(config.DefaultNightModel);
            bool isDefault = (data == null || data.ItemId == 0 || data.ItemId == config.DefaultItem);
            bool isNight = ((EnvironmentMgr.instance.PresentedDaytime == EnvironmentDaytime.Night) && !string.IsNullOrEmpty(config.DefaultNightModel));
            if(model != null)
            {
                model.gameObject.SetActive(isDefault && !isNight);
            }

            if(nightModel != null)
            {
                nightModel.gameObject.SetActive(isDefault && isNight);
            }

            if(data != null && data.ItemId > 0 && data.ItemId != config.DefaultItem)
            {
                GameObject decorate = CreateDecorate(m_curSceneType, data.ItemId);
                decorate.transform.parent = m_curScene.transform;
                m_decorateList.Add(data.DecorateId, decorate);
            }
        }
    }
    /// <summary>
    /// Builds the path Prefabs/Home/&lt;room folder&gt;/&lt;model&gt;, using NightModel at night
    /// when one is set. For example, bedroom Model bed_a loads Prefabs/Home/Bedroom/bed_a. The
    /// config and the loaded prefab are used unchecked, so a missing one throws.
    /// </summary>
    private GameObject CreateDecorate(HOME_SCENE_TYPE sceneType, int itemId)
    {
        ConfigHomeItem config = ConfigHomeItem.GetByKey(itemId);
        string model = config.Model;
        if((EnvironmentMgr.instance.PresentedDaytime == EnvironmentDaytime.Night) && !string.IsNullOrEmpty(config.NightModel))
        {
            model = config.NightModel;
        }

        string path = string.Format("Prefabs/Home/{0}/{1}", GetSceneName(sceneType), model);
        var rst = GameObject.Instantiate(Resources.Load(path)) as GameObject;
        rst.transform.localPosition = UnityEngine.Vector3.zero;
        rst.transform.localRotation = UnityEngine.Quaternion.identity;
        rst.transform.localScale = UnityEngine.Vector3.one;
        return rst;
    }
    private GameObject CreateScene(HOME_SCENE_TYPE type)
    {
       GameObject res = Resources.Load<GameObject>("Prefabs/Home/" + GetSceneName(type));
       if(res != null)
       {
            GameObject scene = GameObject.Instantiate(res) as GameObject;
            // Parenting under this object is what FindPentou's path lookup depends on.
            scene.transform.parent = transform;
            return scene;
       }

       return null;
    }
    private string GetSceneName(HOME_SCENE_TYPE type)
    {
        string sceneName = string.Empty;
        switch (type)
        {
            case HOME_SCENE_TYPE.LIVINGROOM:
                sceneName = "Livingroom";
                break;

            case HOME_SCENE_TYPE.DININGROOM:
                sceneName = "Diningroom";
                break;

            case HOME_SCENE_TYPE.BATHROOM:
                sceneName = "Bathroom";
                break;

            case HOME_SCENE_TYPE.BEDROOM:
                sceneName = "Bedroom";
                break;

            case HOME_SCENE_TYPE.DRESSINGROOM:
                sceneName = "Dressingroom";
                break;

            case HOME_SCENE_TYPE.SHOP:
                sceneName = "Shop";
                break;

            case HOME_SCENE_TYPE.GARDEN:
                sceneName = "Garden";
                break;
        }
        // Types without a case, such as INVALID, map to an empty string, which leaves the path as
        // Prefabs/Home/ with no room folder.
        return sceneName;
    }
    /// <summary>
    /// For a decoration item, finds the first ConfigHomeDecorate whose Items list holds the id. If
    /// that slot is still default, it saves the item there and, when the slot's room is current,
    /// shows it at once.
    /// </summary>
    private void ItemAddHandler(int itemId, int count)
    {
        ConfigHomeItem config = ConfigHomeItem.GetByKey(itemId);
        if(config != null && config.Type == (int)HOME_ITEM_TYPE.DECORATE)
        {
            ConfigHomeDecorate decoratCfg = null;
            for(int i = 0; i < ConfigHomeDecorate.datas.Length; ++i)
            {
                int[] items = Utils.ConvertStringArrayToIntArray(ConfigHomeDecorate.datas[i].Items.Split(';'));
                // IndexOf > 0 skips a match in the first position. For example, with Items 5;7;9,
                // item 7 matches but item 5 does not.
                if(Array.IndexOf(items, itemId) > 0)
                {
                    decoratCfg = ConfigHomeDecorate.datas[i];
                    break;
                }
            }

            if(decoratCfg != null)
            {
                HomeDecorateData data = HomeDataMgr.instance.HomeData.GetDecorateData(decoratCfg.DecorateId);
                // A slot that already holds a non-default item keeps it; new items are placed
                // automatically only into empty or default slots.
                if(data == null || data.ItemId == 0 || data.ItemId == decoratCfg.DefaultItem)
                {
                    HomeDataMgr.instance.HomeData.DecorateItem(decoratCfg.DecorateId, itemId);
                    if((int)m_curSceneType == decoratCfg.Type)
                    {
                        DecorateCurScene(decoratCfg.DecorateId, itemId);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds the current room's decorations so the day and night models match the presented
    /// time.
    /// </summary>
    private void DayTimeChangeHandler()
    {
        InitSceneDecorate(m_curSceneType);
    }
}
