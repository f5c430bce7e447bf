/*
 * Preloads character prefabs into the Character spawn pool and hands out pooled model instances.
 * LoadData or LoadDateNew sets the static instance and queues one ResourceLoading request per elf
 * config. Each completion inserts the prefab into the pool and records its PrefabPool under the
 * elf id in m_arrCharacterDics. CreatElfModel looks up that dictionary by a key from
 * GetKeyWithElf, spawns and places an instance, and sets up its CharacterModelController, which
 * keeps the key so RecycleElfModel can despawn it into the same PrefabPool. Coroutine variants
 * load prefabs with Resources.LoadAsync and load animation clips whose events are rebuilt to call
 * AnimationCallBack.
 */
using PathologicalGames;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class CharacterPreLoader : PreLoadBase
{
           /// <summary>
           /// Resources folder prefix for per-model animation clips; the config's model name is
           /// appended to it.
           /// </summary>
           public const string g_AnimationPath = "Animation/";
        private static CharacterPreLoader instance;
        /// <summary>
        /// Maps model name to a map of clip name to clip, and is filled only by
        /// LoadDistinguishSexAnimation.
        /// </summary>
        private Dictionary<string, Dictionary<string, AnimationClip>> m_DicCharacterIdleAnis;
        //对该类的引用
        public static CharacterPreLoader Instance
            {
                get { return instance; }
            }
        //返回给加载管理器，子类必须实现该方法，自己的数据实现在该类中
        public override IEnumerator LoadData()
        {
            // Instance stays null until one of the load entry points runs, and it is set here
            // before any load is queued.
            instance = this;
            LoadDataNew();
            yield return null;
        }
        public override void LoadDateNew()
        {
            instance = this;
            LoadDataNew();
            // Queues the loads first, then runs the base class's own LoadDateNew step.
            base.LoadDateNew();
        }
        IEnumerator LoadDistinguishSexAnimation()
        {
            // Recreated on each run, so calling this again drops the clips gathered before.
            m_DicCharacterIdleAnis = new Dictionary<string, Dictionary<string, AnimationClip>>();
        
            ConfigElfInitData[] elfs = ConfigElfInitData.datas;
            int iCount = elfs.Length;
            m_dProgress = 0;
            for (int i = 0; i < iCount; i++)
            {
                ConfigElfInitData config = elfs[i];
                if (config != null)
                {
                    string strCharModel = config.Model;
                    // Configs that share a model name load that model's clips only once.
                    if (!m_DicCharacterIdleAnis.ContainsKey(strCharModel))
                    {
                        Dictionary<string, AnimationClip> dicChar = new Dictionary<string, AnimationClip>();
                        AnimationClip[] arrAnimationClips = null;
						
                        arrAnimationClips = Resources.LoadAll<AnimationClip>(g_AnimationPath + strCharModel);
                        int count = arrAnimationClips.Length;
                        AnimationClip go = null;
                        for (int j = 0; j < count; j++)
                        {
                            // A clip that throws while its events are rebuilt is logged and
                            // skipped, so it never enters dicChar.
                            try
                            {
                                go = arrAnimationClips[j];
                                FilterAnimationEvent(go);
                            }
                            catch
                            {
                                Debug.LogError("animation is error");
                                continue;
                            }
							
                            // When two clips under one folder share a name, the first one found is
                            // kept.
                            if (!dicChar.ContainsKey(go.name))
                            {
                                dicChar.Add(go.name, go as AnimationClip);
                            }
                        }
						
                        m_DicCharacterIdleAnis.Add(strCharModel, dicChar);
                    }
                }
            }
				
            // Half progress marks the end of the per-model pass, and the shared clips below do not
            // raise it further.
            m_dProgress = 0.5f;
            AnimationClip[] arrAnimationClipPublics = null;
            // Shared clips get their events rebuilt like the per-model ones but are not stored in
            // any dictionary; only the clip assets themselves change.
            arrAnimationClipPublics = Resources.LoadAll<AnimationClip>("Animation/Public");
            int countPublic = arrAnimationClipPublics.Length;
            AnimationClip clipItem = null;
            for (int j = 0; j < countPublic; j++)
            {
                try
                {
                    clipItem = arrAnimationClipPublics[j];
                    FilterAnimationEvent(clipItem);
                }
                catch
                {
                    Debug.LogError("animation is error");
                }
            }
			
            yield return null;
        }
        
        /// <summary>
        /// Replaces every event on the clip with AnimationCallBack events whose string parameter
        /// names the moment, timed as fractions of the clip length. For a 2-second Hammering clip,
        /// the four FireHammer events land at 0.462, 0.846, 1.154 and 1.538 seconds and
        /// HammerFinish lands at 2.0. A null clip is left alone.
        /// </summary>
        void FilterAnimationEvent(AnimationClip kAni)
        {
            if (kAni != null)
                
            {
                // Clearing first keeps repeated runs from stacking duplicate events on the same
                // clip asset.
                kAni.events = null;
                switch (kAni.name)
                {
                    case "Hammering":
                        float[] fTimeSegment = new float[] { 0.231f, 0.423f, 0.577f, 0.769f };
                        for (int i = 0; i < fTimeSegment.Length; i++)
                        {
                            AnimationEvent evt = new AnimationEvent();
                            evt.time = kAni.length * fTimeSegment[i];
                            evt.functionName = "AnimationCallBack";
                            evt.stringParameter = "FireHammer";
                            kAni.AddEvent(evt);
                        }

                        AnimationEvent callbackEvt = new AnimationEvent();
                        callbackEvt.time = kAni.length;
                        callbackEvt.functionName = "AnimationCallBack";
                        callbackEvt.stringParameter = "HammerFinish";
                        kAni.AddEvent(callbackEvt);
                        break;
                    case "Fight_01":
                        AnimationEvent fightEvt = new AnimationEvent();
                        fightEvt.time = kAni.length * 0.7f;
                        fightEvt.functionName = "AnimationCallBack";
                        fightEvt.stringParameter = "FightFinish";
                        kAni.AddEvent(fightEvt);
                        break;
                    case "Hammering_Cheer":
                        AnimationEvent cheerEven = new AnimationEvent();
                        cheerEven.time = kAni.length * 0.89f;
                        cheerEven.functionName = "AnimationCallBack";
                        cheerEven.stringParameter = "HammerCheerFinish";
                        kAni.AddEvent(cheerEven);
                        break;
                    case "Idle02":
                        AnimationEvent showEnergyBall = new AnimationEvent();
                        showEnergyBall.time = kAni.length*0.34f;
                        showEnergyBall.functionName = "AnimationCallBack";
                        showEnergyBall.stringParameter = "ShowEnergyBall";
                        kAni.AddEvent(showEnergyBall);
                        AnimationEvent hideEnergyBall = new AnimationEvent();
                        hideEnergyBall.time = kAni.length * 0.99f;
                        hideEnergyBall.functionName = "AnimationCallBack";
                        hideEnergyBall.stringParameter = "HideEnergyBall";
                        kAni.AddEvent(hideEnergyBall);
                        AnimationEvent idle = new AnimationEvent();
                        idle.time = kAni.length;
                        idle.functionName = "AnimationCallBack";
                        idle.stringParameter = "Idle02Finish";
                        kAni.AddEvent(idle);
                        break;
                    case "Idle01":
                        AnimationEvent idle1Even = new AnimationEvent();
                        idle1Even.time = kAni.length;
                        idle1Even.functionName = "AnimationCallBack";
                        idle1Even.stringParameter = "Idle01Finish";
                        kAni.AddEvent(idle1Even);
                        break;
                    // Any other clip gets a single end-of-clip event whose parameter is the clip's
                    // own name.
                    default:
                        AnimationEvent endEvt = new AnimationEvent();
                        endEvt.time = kAni.length;
                        endEvt.functionName = "AnimationCallBack";
                        endEvt.stringParameter = kAni.name;
                        kAni.AddEvent(endEvt);
                        break;
                        
                }
            }
        }

        //加载内存文件以及预设
        private Dictionary<int, PrefabPool> m_arrCharacterDics = new Dictionary<int, PrefabPool>();


        /// <summary>
        /// Loads every character prefab one after another, waiting for each request before starting
        /// the next. A null config is logged and skipped, and progress jumps to 1 only after the
        /// last prefab.
        /// </summary>
        IEnumerator LoadCharacterItemToPool()
        {
            ConfigElfInitData[] elfs = ConfigElfInitData.datas;
            int iCount = elfs.Length;
            for (int i = 0; i < iCount; i++)
            {
                ConfigElfInitData config = elfs[i];
                if (config != null)
                {
                    m_strProgressingTips = "正在加载角色:" + config.ElfName;

                    yield return LoadPrefabFromResources(config.ElfId, config.Model);
                }
                else
                {
                    Debug.LogError("The config character data is wrong..check the character config...");
                }
            }

            m_dProgress = 1;
        }

        /// <summary>
        /// Loads the prefab at path and, unless a prefab of the same name is already in the
        /// Character pool, inserts it through PoolUtil.InsertPool and records the returned
        /// PrefabPool under id.
        /// </summary>
        IEnumerator LoadPrefabFromResources(int id, string path)
        {
            SpawnPool pool = PoolUtil.GetPoolByPoolType(POOL_TYPE.Character);
            // The pool is parented under this loader's transform.
            pool.transform.parent = transform;

            ResourceRequest request = Resources.LoadAsync(path);
            yield return request;
            if (request != null && request.asset != null)
            {
                UnityEngine.Object bundle = request.asset;
                if (bundle != null)
                {
                    GameObject go = bundle as GameObject;
                    if (m_arrCharacterDics == null)
                    {
                        m_arrCharacterDics = new Dictionary<int, PrefabPool>();
                    }

                    // When the prefab name is already pooled, id gets no entry, so a later
                    // CreatElfModel for that id returns null.
                    if (!PoolUtil.IsConatinPrefabPool(bundle.name, pool))
                    {
                        m_arrCharacterDics.Add(id, PoolUtil.InsertPool(pool, go.transform, 1));
                    }
                }
                else
                {
                    string msg = "There is not prefab for path : " + path + ", check it...";
                    GlobalConfig.MyDebugLog(msg, Log_Type.Warning);
                }
            }
        }

        /// <summary>
        /// Queues one asynchronous load per non-null config and passes ElfId as the callback
        /// argument. _preloadCount counts the requests, and onLoadCompleted raises _doneCount as
        /// each one finishes.
        /// </summary>
        private void LoadDataNew()
        {
            ConfigElfInitData[] elfs = ConfigElfInitData.datas;
            for (int i = 0, iCount = elfs.Length; i < iCount; i++)
            {
                ConfigElfInitData config = elfs[i];
                if (config != null)
                {
                    ++_preloadCount;

                    ResourceLoading.Instance.Load(config.Model, onLoadCompleted, config.ElfId);
                }
                else
                {
                    Debug.LogError("The config character data is wrong..check the character config...");
                }
            }

            // Progress is set to 1 as soon as the requests are queued, not when they complete;
            // completed loads are counted in _doneCount instead.
            m_dProgress = 1;
        }

        private void onLoadCompleted(string path, object arg, UnityEngine.Object asset)
        {
            // Counted before the asset check, so a failed load also counts as done.
            ++_doneCount;

            // arg is the ElfId boxed in LoadDataNew, so the prefab is keyed by elf id with no
            // dress part.
            int id = (int)arg;

            if (asset != null)
            {
                GameObject go = asset as GameObject;
                if (m_arrCharacterDics == null)
                {
                    m_arrCharacterDics = new Dictionary<int, PrefabPool>();
                }

                SpawnPool pool = PoolUtil.GetPoolByPoolType(POOL_TYPE.Character);
                pool.transform.parent = transform;

                // Uses the same name check as LoadPrefabFromResources, so an already pooled prefab
                // adds no id entry.
                if (!PoolUtil.IsConatinPrefabPool(asset.name, pool))
                {
                    m_arrCharacterDics.Add(id, PoolUtil.InsertPool(pool, go.transform, 1));
                }
            }
            else
            {
                string msg = "There is not prefab for path : " + path + ", check it...";
                GlobalConfig.MyDebugLog(msg, Log_Type.Warning);
            }
        }


        // 使用ElfID创建该精灵模型      
        public CharacterModelController CreatElfModel(int elfID, bool bRandomIdle, bool bPlaySound, Transform parent = null, Vector3 localPos = new Vector3(), Quaternion localRotation = new Quaternion(), Vector3 localScale = new Vector3())
        {
            // A dressID of 0 makes GetKeyWithElf return the elf id itself.
            return CreatElfModel(elfID, 0, bRandomIdle, bPlaySound, parent, localPos, localRotation, localScale);
        }


        public static int GetKeyWithElf(int iCharId, int dressID)
        {
            // The dressID's digits follow iCharId's: iCharId 5 and dressID 3 give 53, dressID 12
            // gives 512. A dressID of 0 or less returns iCharId unchanged, which matches the ElfId
            // keys stored by the loaders.
            int iKey = dressID > 0 ? iCharId * (int)Mathf.Pow(10, dressID.ToString().Length) + dressID : iCharId;
            return iKey;
        }

        /// <summary>
        /// Returns null when no PrefabPool is stored under the combined key or when no config
        /// exists for iCharId.
        /// </summary>
        public CharacterModelController CreatElfModel(int iCharId,int dressID, bool bRandomIdle, bool bPlaySound, Transform parent = null, Vector3 localPos = new Vector3(), Quaternion localRotation = new Quaternion(), Vector3 localScale = new Vector3())
        {
            int iKey = GetKeyWithElf(iCharId, dressID);
            SpawnPool pool = PoolUtil.GetPoolByPoolType(POOL_TYPE.Character);
            PrefabPool prefabPool = null;
            if (m_arrCharacterDics.TryGetValue(iKey, out prefabPool))
            {
                Transform temp = pool.Spawn(prefabPool.prefab);
                // RecycleElfModel deactivates returned instances, so each spawn reactivates the
                // object.
                NGUITools.SetActive(temp.gameObject, true);
                temp.parent = parent;
                if (parent != null)
                    NGUITools.SetLayer(temp.gameObject, parent.gameObject.layer);
                // The default arguments are all-zero structs and are read as not given. A zero
                // position stays zero, and the zero quaternion, which is not a valid rotation,
                // becomes identity. A zero scale becomes one, so a caller cannot ask for scale
                // zero.
                temp.localPosition = localPos != new Vector3() ? localPos : Vector3.zero;
                temp.localRotation = !localRotation.Equals(new Quaternion()) ? localRotation : Quaternion.identity;
                temp.localScale = localScale != new Vector3() ? localScale : Vector3.one;


                // The config lookup uses the plain character id, while the pool key may include
                // the dress id.
                ConfigElfInitData config = ConfigElfInitData.GetByKey(iCharId);
                if (config != null)
                {
                    CharacterModelController modelCtrl = temp.GetOrAddComponent<CharacterModelController>();
                    modelCtrl.SetLevelUpTipsState(false);
                    modelCtrl.Config = config;
                    // The key is stored so RecycleElfModel can find the same PrefabPool when the
                    // model is returned.
                    modelCtrl.KeyWithPoolManager = iKey;
                    modelCtrl.SetCharacterColor(Color.white);
                    modelCtrl.SetIdleState(bRandomIdle, bPlaySound);
                    return modelCtrl;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the model to the PrefabPool found under its stored key, then parents it under
        /// the pool and hides it. A key with no entry leaves the object untouched.
        /// </summary>
        public void RecycleElfModel(CharacterModelController tran)
        {
            int id = 0;
            if (tran.Config != null)
            {
                id = tran.Config.ElfId;
            }
            SpawnPool pool = PoolUtil.GetPoolByPoolType(POOL_TYPE.Character);

            PrefabPool prefabPool = null;
            if (m_arrCharacterDics.TryGetValue(tran.KeyWithPoolManager, out prefabPool))
            {
                pool.Despawn(tran.transform, prefabPool, true, true);
                tran.transform.parent = pool.transform;
                NGUITools.SetActive(tran.gameObject, false);
            }

        }

}
