// Stand-in for the PoolManager plug-in (namespace PathologicalGames): SpawnPoolsDict (the pools by
// name), SpawnPool (spawns clones of prefabs and takes them back, reusing the despawned ones) and
// PrefabPool (one prefab's instances). Spawned objects get "OnSpawned", despawned ones "OnDespawned".
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    // The pools alive in the game, by name. A SpawnPool registers itself when it wakes with a
    // name, so every SpawnPoolsDict sees the same pools.
    public class SpawnPoolsDict
    {
        static readonly Dictionary<string, SpawnPool> s_Pools = new Dictionary<string, SpawnPool>();

        // A new GameObject "<name>Pool" holding a SpawnPool named poolName.
        public SpawnPool Create(string poolName)
        {
            SpawnPool existing;
            if (TryGetValue(poolName, out existing))
            {
                Debug.LogError("A pool named " + poolName + " already exists.");
                return existing;
            }
            GameObject go = new GameObject(poolName + "Pool");
            SpawnPool pool = go.AddComponent<SpawnPool>();
            pool.poolName = poolName;
            Add(pool);
            return pool;
        }

        public bool TryGetValue(string poolName, out SpawnPool spawnPool)
        {
            if (s_Pools.TryGetValue(poolName, out spawnPool) && spawnPool != null) return true;
            s_Pools.Remove(poolName);
            spawnPool = null;
            return false;
        }

        public SpawnPool this[string poolName]
        {
            get
            {
                SpawnPool pool;
                if (TryGetValue(poolName, out pool)) return pool;
                Debug.LogError("No pool named " + poolName + ".");
                return null;
            }
        }

        internal static void Add(SpawnPool pool)
        {
            if (string.IsNullOrEmpty(pool.poolName)) return;
            s_Pools[pool.poolName] = pool;
        }

        internal static void Remove(SpawnPool pool)
        {
            SpawnPool known;
            if (pool.poolName != null && s_Pools.TryGetValue(pool.poolName, out known) && ReferenceEquals(known, pool))
                s_Pools.Remove(pool.poolName);
        }
    }

    public class SpawnPool : MonoBehaviour
    {
        public string poolName = "";
        // Prefab pools to create when the pool wakes (and a list the code keeps its own in).
        public List<PrefabPool> _perPrefabPoolOptions = new List<PrefabPool>();

        readonly List<PrefabPool> mPrefabPools = new List<PrefabPool>();

        void Awake()
        {
            SpawnPoolsDict.Add(this);
            foreach (PrefabPool p in _perPrefabPoolOptions.ToArray())
                if (p != null && p.prefab != null && Find(p.prefab) == null) CreatePrefabPool(p);
        }

        void OnDestroy()
        {
            SpawnPoolsDict.Remove(this);
        }

        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            CreatePrefabPool(prefabPool, string.Empty);
        }

        // Adds prefabPool and preloads its instances; instanceName names the instances ("<name>001"),
        // the prefab's name when empty.
        public void CreatePrefabPool(PrefabPool prefabPool, string instanceName)
        {
            if (prefabPool == null || prefabPool.prefab == null)
            {
                Debug.LogError("SpawnPool " + poolName + ": a PrefabPool needs a prefab.");
                return;
            }
            if (Find(prefabPool.prefab) != null)
            {
                Debug.LogWarning("SpawnPool " + poolName + " already has a pool for " + prefabPool.prefab.name);
                return;
            }
            prefabPool.spawnPool = this;
            prefabPool.instanceName = string.IsNullOrEmpty(instanceName) ? prefabPool.prefab.name : instanceName;
            mPrefabPools.Add(prefabPool);
            prefabPool.Preload();
        }

        PrefabPool Find(Transform prefab)
        {
            foreach (PrefabPool p in mPrefabPools)
                if (ReferenceEquals(p.prefab, prefab)) return p;
            return null;
        }

        PrefabPool Owner(Transform instance)
        {
            foreach (PrefabPool p in mPrefabPools)
                if (p.Owns(instance)) return p;
            return null;
        }

        public Transform Spawn(Transform prefab)
        {
            return Spawn(prefab, Vector3.zero, Quaternion.identity, null);
        }

        public Transform Spawn(Transform prefab, Transform parent)
        {
            return Spawn(prefab, Vector3.zero, Quaternion.identity, parent);
        }

        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
        {
            return Spawn(prefab, pos, rot, null);
        }

        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot, Transform parent)
        {
            Transform inst = Take(prefab, pos, rot, parent, true);
            if (inst != null) inst.gameObject.SendMessage("OnSpawned", this, SendMessageOptions.DontRequireReceiver);
            return inst;
        }

        // activate: make the instance active; notify: send it "OnSpawned".
        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot, bool activate, bool notify)
        {
            Transform inst = Take(prefab, pos, rot, null, activate);
            if (inst != null && notify) inst.gameObject.SendMessage("OnSpawned", this, SendMessageOptions.DontRequireReceiver);
            return inst;
        }

        // A despawned instance of prefab when there is one, else a new clone (a pool for the prefab
        // is made on first use); null when the prefab pool is at its limit.
        Transform Take(Transform prefab, Vector3 pos, Quaternion rot, Transform parent, bool activate)
        {
            if (prefab == null)
            {
                Debug.LogError("SpawnPool " + poolName + ": Spawn needs a prefab.");
                return null;
            }
            PrefabPool pp = Find(prefab);
            if (pp == null)
            {
                pp = new PrefabPool(prefab);
                pp.preloadAmount = 0;
                CreatePrefabPool(pp);
            }
            Transform inst = pp.Take();
            if (inst == null) return null;
            inst.SetParent(parent != null ? parent : transform, true);
            inst.position = pos;
            inst.rotation = rot;
            if (activate) inst.gameObject.SetActive(true);
            return inst;
        }

        public void Despawn(Transform instance)
        {
            PrefabPool pp = instance == null ? null : Owner(instance);
            if (pp == null)
            {
                Debug.LogError("SpawnPool " + poolName + ": " + (instance == null ? "null" : instance.name) + " was not spawned by this pool.");
                return;
            }
            Put(instance, pp, true, true);
        }

        // Despawns instance after seconds.
        public void Despawn(Transform instance, float seconds)
        {
            StartCoroutine(DespawnLater(instance, seconds));
        }

        // deactivate: make the instance inactive; notify: send it "OnDespawned" first.
        public void Despawn(Transform instance, PrefabPool prefabPool, bool deactivate, bool notify)
        {
            if (instance == null) return;
            PrefabPool pp = prefabPool != null && prefabPool.Owns(instance) ? prefabPool : Owner(instance);
            if (pp == null)
            {
                Debug.LogError("SpawnPool " + poolName + ": " + instance.name + " was not spawned by this pool.");
                return;
            }
            Put(instance, pp, deactivate, notify);
        }

        bool IsSpawned(Transform instance)
        {
            foreach (PrefabPool p in mPrefabPools)
                if (p.IsSpawned(instance)) return true;
            return false;
        }

        IEnumerator DespawnLater(Transform instance, float seconds)
        {
            yield return new WaitForSeconds(seconds);
            if (instance != null && IsSpawned(instance)) Despawn(instance);
        }

        void Put(Transform instance, PrefabPool pp, bool deactivate, bool notify)
        {
            if (!pp.Return(instance)) return;
            if (notify) instance.gameObject.SendMessage("OnDespawned", this, SendMessageOptions.DontRequireReceiver);
            if (deactivate) instance.gameObject.SetActive(false);
            instance.SetParent(transform, true);
        }
    }

    // One prefab's instances in a SpawnPool: those in use (spawned) and those put back (despawned).
    [Serializable]
    public class PrefabPool
    {
        public Transform prefab;
        // Instances made, inactive, when the pool is created.
        public int preloadAmount = 1;
        // When limitInstances is set, no more than limitAmount instances exist at once.
        public bool limitInstances;
        public int limitAmount = 100;

        [NonSerialized] internal SpawnPool spawnPool;
        [NonSerialized] internal string instanceName;
        [NonSerialized] readonly List<Transform> mSpawned = new List<Transform>();
        [NonSerialized] readonly List<Transform> mDespawned = new List<Transform>();
        [NonSerialized] int mMade;

        public PrefabPool() { }

        public PrefabPool(Transform prefab)
        {
            this.prefab = prefab;
        }

        int totalCount
        {
            get
            {
                Prune();
                return mSpawned.Count + mDespawned.Count;
            }
        }

        // Destroys despawned instances until no more than preloadAmount instances remain (the
        // spawned ones stay).
        public void ClearExcessPrefab()
        {
            Prune();
            while (mDespawned.Count > 0 && mSpawned.Count + mDespawned.Count > preloadAmount)
            {
                Transform t = mDespawned[mDespawned.Count - 1];
                mDespawned.RemoveAt(mDespawned.Count - 1);
                UnityEngine.Object.Destroy(t.gameObject);
            }
        }

        internal void Preload()
        {
            while (totalCount < preloadAmount)
            {
                Transform inst = Make();
                if (inst == null) return;
                inst.gameObject.SetActive(false);
                mDespawned.Add(inst);
            }
        }

        internal Transform Take()
        {
            Prune();
            Transform inst;
            if (mDespawned.Count > 0)
            {
                inst = mDespawned[0];
                mDespawned.RemoveAt(0);
            }
            else
            {
                if (limitInstances && totalCount >= limitAmount) return null;
                inst = Make();
                if (inst == null) return null;
            }
            mSpawned.Add(inst);
            return inst;
        }

        // Moves a spawned instance back to the despawned ones; false when it is not in use here.
        internal bool Return(Transform instance)
        {
            if (!mSpawned.Remove(instance)) return false;
            mDespawned.Add(instance);
            return true;
        }

        internal bool Owns(Transform instance)
        {
            return mSpawned.Contains(instance) || mDespawned.Contains(instance);
        }

        internal bool IsSpawned(Transform instance)
        {
            return mSpawned.Contains(instance);
        }

        Transform Make()
        {
            if (prefab == null) return null;
            Transform parent = spawnPool != null ? spawnPool.transform : null;
            Transform inst = UnityEngine.Object.Instantiate(prefab, parent, true);
            mMade++;
            inst.name = (instanceName ?? prefab.name) + mMade.ToString("000");
            return inst;
        }

        // Forgets instances destroyed from outside.
        void Prune()
        {
            mSpawned.RemoveAll(t => t == null);
            mDespawned.RemoveAll(t => t == null);
        }
    }
}
