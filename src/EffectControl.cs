using PathologicalGames;
/*
 * Spawns the visual effects listed in eEffectType from the Effect SpawnPool, the way SkillControl
 * does for skills: each effect's prefab (the path in its Description) is loaded from Resources on
 * first use and registered as a PrefabPool. An effect created with no recycle time is a persistent
 * instance kept per type; CreateEffect reuses it, and it goes back through RecycleEffect. An effect
 * with a recycle time is a new instance that a coroutine despawns later. Every despawn stops any
 * pending timer of that instance, clears its particles and parents it back under the pool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectControl : ISingleton<EffectControl>
{
    private SpawnPool mPool;
    private readonly Dictionary<eEffectType, PrefabPool> mEffectPoolDic = new Dictionary<eEffectType, PrefabPool>();
    private readonly Dictionary<eEffectType, Transform> mPersistentEffects = new Dictionary<eEffectType, Transform>();
    private readonly Dictionary<Transform, Coroutine> mRecycleRoutines = new Dictionary<Transform, Coroutine>();

    void Awake()
    {
        mPool = PoolUtil.GetPoolByPoolType(POOL_TYPE.Effect);
    }

    /// <summary>
    /// With recycleTime &lt;= 0 an effect of this type that is already out is moved under the
    /// given parent (if any) at the new offset and rotation and returned; otherwise as
    /// IgnoreExitCreateEffect.
    /// </summary>
    public Transform CreateEffect(eEffectType type, Transform parent = null, float recycleTime = 0f, Vector3 localOffset = default(Vector3), Quaternion localRotation = default(Quaternion))
    {
        Transform trans;
        if (recycleTime <= 0 && mPersistentEffects.TryGetValue(type, out trans) && trans != null)
        {
            if (parent != null)
            {
                trans.parent = parent;
            }
            trans.localPosition = localOffset;
            trans.localRotation = !localRotation.Equals(default(Quaternion)) ? localRotation : Quaternion.identity;
            return trans;
        }
        return IgnoreExitCreateEffect(type, parent, recycleTime, localOffset, localRotation);
    }

    /// <summary>
    /// Always spawns a new instance at localOffset under parent (a world position when parent is
    /// null), on the parent's layer. With recycleTime &gt; 0 it is despawned after that many
    /// seconds; otherwise the first such instance of the type is kept for RecycleEffect, in place
    /// of a kept one whose object is gone. Null when the prefab cannot be loaded.
    /// </summary>
    public Transform IgnoreExitCreateEffect(eEffectType type, Transform parent = null, float recycleTime = 0f, Vector3 localOffset = default(Vector3), Quaternion localRotation = default(Quaternion))
    {
        PrefabPool prefabPool = GetPrefabPool(type);
        if (prefabPool == null)
        {
            return null;
        }

        Vector3 globalPos = parent != null ? parent.TransformPoint(localOffset) : localOffset;
        Transform trans = mPool.Spawn(prefabPool.prefab, globalPos, Quaternion.identity, true, true);
        trans.parent = parent;
        if (parent != null)
        {
            NGUITools.SetLayer(trans.gameObject, parent.gameObject.layer);
        }
        // default(Quaternion) is all zeros, so an omitted rotation becomes identity.
        trans.localRotation = !localRotation.Equals(default(Quaternion)) ? localRotation : Quaternion.identity;
        trans.localScale = Vector3.one;

        if (recycleTime > 0)
        {
            mRecycleRoutines[trans] = StartCoroutine(DespawnLater(type, trans, recycleTime));
        }
        else if (!mPersistentEffects.ContainsKey(type) || mPersistentEffects[type] == null)
        {
            mPersistentEffects[type] = trans;
        }
        return trans;
    }

    /// <summary>
    /// Takes back the persistent effect of this type, if one is out.
    /// </summary>
    public void RecycleEffect(eEffectType type)
    {
        Transform trans;
        if (mPersistentEffects.TryGetValue(type, out trans))
        {
            mPersistentEffects.Remove(type);
            DespawnEffect(type, trans);
        }
    }

    /// <summary>
    /// Takes back one instance of the effect, persistent or timed.
    /// </summary>
    public void DespawnEffect(eEffectType type, Transform trans)
    {
        if (trans == null)
        {
            return;
        }
        Coroutine routine;
        if (mRecycleRoutines.TryGetValue(trans, out routine))
        {
            StopCoroutine(routine);
            mRecycleRoutines.Remove(trans);
        }
        Transform persistent;
        if (mPersistentEffects.TryGetValue(type, out persistent) && persistent == trans)
        {
            mPersistentEffects.Remove(type);
        }

        ParticleSystem[] particles = trans.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].Stop(true);
            particles[i].Clear(true);
        }

        PrefabPool prefabPool;
        if (mEffectPoolDic.TryGetValue(type, out prefabPool))
        {
            mPool.Despawn(trans, prefabPool, true, true);
        }
        trans.parent = mPool.transform;
    }

    private IEnumerator DespawnLater(eEffectType type, Transform trans, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        mRecycleRoutines.Remove(trans);
        DespawnEffect(type, trans);
    }

    private PrefabPool GetPrefabPool(eEffectType type)
    {
        PrefabPool prefabPool;
        if (mEffectPoolDic.TryGetValue(type, out prefabPool))
        {
            return prefabPool;
        }

        string path = UIMgr.GetEnumDes(type);
        GameObject prefab = Resources.Load(path) as GameObject;
        if (prefab == null)
        {
            Debug.LogError("EffectControl: cannot load effect " + type + " from " + path);
            return null;
        }
        prefabPool = new PrefabPool(prefab.transform);
        prefabPool.preloadAmount = 1;
        mPool._perPrefabPoolOptions.Add(prefabPool);
        mPool.CreatePrefabPool(prefabPool, string.Empty);
        mEffectPoolDic.Add(type, prefabPool);
        return prefabPool;
    }
}
