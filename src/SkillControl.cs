using PathologicalGames;
/*
 * Spawns pooled visual effects from the skill SpawnPool. Each prefab is loaded from Resources on
 * first use and registered as a PrefabPool keyed by its path. An effect created with no recycle
 * time is a persistent instance stored per path; CreateEffect reuses it, and it goes back only
 * through RecycleEffect or Reset. An effect with a recycle time is a new instance that a coroutine
 * despawns later. Every despawn stops any pending timer for that instance, clears its particles
 * and parents it back under the pool, so timed and manual recycling can be mixed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SkillControl : ISingleton<SkillControl>
{
    //--------------------------------

    private SpawnPool mPool;
    Dictionary<string, Transform> mDelayRecycleEffcet = new Dictionary<string, Transform>();     //不会延时回收 特效！！！手动回收
    Dictionary<Transform, Coroutine> CoroutineDic = new Dictionary<Transform, Coroutine>();    //切换Scene也会延时回收 特效！！！
    Dictionary<string, float> mEffectDuration = new Dictionary<string, float>();

    /// <summary>
    /// Holds the Time.time of the most recent timed spawn for each path; a later spawn overwrites
    /// it and any despawn of that path removes it.
    /// </summary>
    public Dictionary<string, float> mEffectLastPlayTime = new Dictionary<string, float>();
    //---------------------------------------------------
    Dictionary<string, PrefabPool> mEffectPoolDic = new Dictionary<string, PrefabPool>();

    void Awake()
    {
        mPool = PoolUtil.GetPoolByPoolType(POOL_TYPE.Skill);
        Reset();

    }

    /// <summary>
    /// Reset this instance.
    /// 切换场景时调用 重置
    /// </summary>
    public void Reset()
    {
        // Each persistent effect is despawned before the map is emptied; otherwise its instance
        // would stay active with no path left to recycle it.
        foreach (var item in mDelayRecycleEffcet.Keys)
        {
            DespawnSkill(item, mDelayRecycleEffcet[item]);
        }
        mDelayRecycleEffcet.Clear();
        ResetPool();
    }

    private void ResetEffect(Transform trans)
    {
        // Stop(true) and Clear(true) also act on child systems, so the instance respawns with no
        // leftover particles.
        ParticleSystem[] allParticles = trans.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0, imax = allParticles.Length; i < imax; i++)
        {
            allParticles[i].Stop(true);
            allParticles[i].Clear(true);
        }
    }

    /// <summary>
    /// 获取特效的Transform
    /// </summary>
    /// <returns>The efffect trans.</returns>
    /// <param name="path">Path.</param>
    public Transform GetEfffectTrans(string path)
    {
        Transform trans = null;
        if (!mDelayRecycleEffcet.TryGetValue(path,out trans))
        {
            Debug.LogError("不存在特效 effect = " + path);
        }
        return trans;
    }

    /// <summary>
    /// Ignors the exit create effect.
    /// </summary>
    /// <returns>The exit create effect.</returns>
    /// <param name="path">Path.</param>
    /// <param name="parent">Parent.</param>
    /// <param name="recycleTime">Recycle time.</param>
    /// <param name="localOffset">Local offset.</param>
    /// <param name="localRotation">Local rotation.</param>
    /// 创建特效
    /// recycleTime <= 0 的情况，如果这个特效已经创建，那么不会重新创建，直接返回保存的
    /// 并且不会延时回收，需要手动调用回收 RecycleCommonEffect
    /// 如果 recycleTime > 0，那么延时回收，就算同一个特效，每次都会生成一个新的特效
    /// 并且 不会记录每个特效的剩余特效的时间，目前是记录最后的那个
    public Transform IgnoreExitCreateEffect(string path, Transform parent = null, float recycleTime = 0f, Vector3 localOffset = default(Vector3), Quaternion localRotation = default(Quaternion))
    {
        localOffset = localOffset != default(Vector3) ? localOffset : Vector3.zero;
        // The spawn position is the offset transformed into the parent's space, so after
        // reparenting the effect sits at that offset under the parent.
        Vector3 globalPos = parent != null ? parent.TransformPoint(localOffset) : localOffset;
        // Only the first call for a path loads and registers the prefab; later calls reuse its
        // PrefabPool.
        if (!mEffectPoolDic.ContainsKey(path))
        {
            // Resources.Load takes the path without the .prefab extension.
            string prefabPath = path.Replace(".prefab", string.Empty);
            Object resObject = Resources.Load(prefabPath);
            if (resObject != null)
            {
                var item = resObject as GameObject;
                if (item == null)
                {
                    Debug.LogError("wrong effect item : " + path);
                }
                mEffectPoolDic.Add(path, InsertPool(mPool, item));
            }
            else
            {
                Debug.LogError("加载特效失败，路径错误 path = " + path);
                return null;
            }
        }
        Transform trans = mPool.Spawn(mEffectPoolDic[path].prefab, globalPos, Quaternion.identity, true, true);
        trans.parent = parent;

        if (parent != null)
        {
            // Sets the layer on the whole effect hierarchy to match the parent, so the effect
            // shares the parent's rendering layer.
            NGUITools.SetLayer(trans.gameObject, parent.gameObject.layer);
        }

        // default(Quaternion) is all zeros, not identity, so an omitted rotation is replaced with
        // Quaternion.identity.
        trans.localRotation = !localRotation.Equals(default(Quaternion)) ? localRotation : Quaternion.identity;
        trans.localScale = Vector3.one;

        if (recycleTime > 0)
        {
            //in this way , it always records the last effect's playtime
            //this for effect get duration playtime
            if (mEffectLastPlayTime != null)
            {
                if (mEffectLastPlayTime.ContainsKey(path))
                {
                    mEffectLastPlayTime[path] = Time.time;
                }
                else
                {
                    mEffectLastPlayTime.Add(path, Time.time);
                }
            }
            // The coroutine is stored against its instance so that an earlier manual despawn can
            // stop it.
            Coroutine routine = StartCoroutine(DespawnSkill(path, trans, recycleTime));
            CoroutineDic.Add(trans, routine);
        }
        else
        {
            // Only the first persistent instance per path is kept, and CreateEffect returns that
            // one instead of spawning again.
            if (!mDelayRecycleEffcet.ContainsKey(path))
            {
                mDelayRecycleEffcet.Add(path, trans);
            }
        }
        return trans;
    }

    //生成特效
    //recycleTime  = 0时对ParticleSystem只播放一次，不会复制之前特效
    //recycleTime >0时复制之前的播过的特效
    /// <summary>
    /// 创建特效
    /// recycleTime <= 0 的情况，如果这个特效已经创建，那么不会重新创建，直接返回保存的
    /// 并且不会延时回收，需要手动调用回收 RecycleCommonEffect
    /// 如果 recycleTime > 0，那么延时回收，就算同一个特效，每次都会生成一个新的特效
    /// 并且 不会记录每个特效的剩余特效的时间，目前是记录最后的那个
    /// </summary>
    /// <returns>The effect.</returns>
    /// <param name="path">Path.</param>
    /// <param name="parent">Parent.</param>
    /// <param name="recycleTime">Recycle time.</param>
    /// <param name="localOffset">Local offset.</param>
    /// <param name="localRotation">Local rotation.</param>
    public Transform CreateEffect(string path, Transform parent = null, float recycleTime = 0, Vector3 localOffset = default(Vector3), Quaternion localRotation = default(Quaternion))
    {
        Transform trans = null;
        // On the reuse path the stored instance is only given a new local position and rotation;
        // the parent argument is not applied here.
        if (recycleTime <= 0 && mDelayRecycleEffcet.TryGetValue(path, out trans))
        {
            trans.localPosition = localOffset != default(Vector3) ? localOffset : Vector3.zero;
            trans.localRotation = !localRotation.Equals(default(Quaternion)) ? localRotation : Quaternion.identity;
            return trans;
        }
        return IgnoreExitCreateEffect(path, parent, recycleTime, localOffset, localRotation);

    }

    /// <summary>
    /// Timer overload: waits recycleTime seconds, then despawns through the public overload, which
    /// also drops the coroutine entry.
    /// </summary>
    IEnumerator DespawnSkill(string path, Transform trans, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        DespawnSkill(path, trans);
    }

    /// <summary>
    /// Gets the effect last play time.
    /// </summary>
    /// <returns>The effect last play time.</returns>
    /// <param name="path">Path.</param>
    /// this function will return last effect's played time.
    public float GetEffectLastPlayTime(string path)
    {
        if (mEffectLastPlayTime.ContainsKey(path))
        {
            return mEffectLastPlayTime[path];
        }
        // 0 means no record: the path was never spawned with a timer, or a despawn of it has since
        // removed the entry.
        return 0;
    }

    /// <summary>
    /// Despawns the skill.
    /// </summary>
    /// <param name="path">Path.</param>
    /// <param name="trans">Trans.</param>
    public void DespawnSkill(string path, Transform trans)
    {
        if (trans == null) return;
        // A manual despawn stops the pending timer, so the timer cannot despawn the instance again
        // after the pool has reused it.
        if (CoroutineDic.ContainsKey(trans))
        {
            StopCoroutine(CoroutineDic[trans]);
            CoroutineDic.Remove(trans);
        }
        ResetEffect(trans);
        //生成时，如果传入父对象，那么 mEffectPoolDic 里保存的obj不变【根本不会用到】
        mPool.Despawn(trans, mEffectPoolDic[path], true, true);
        // Reparenting under the pool root keeps the idle instance from moving with its former
        // parent or being destroyed with it.
        trans.parent = mPool.transform;
        if (mEffectLastPlayTime.ContainsKey(path))
        {
            mEffectLastPlayTime.Remove(path);
        }
    }

    /// <summary>
    /// Recycles the common effect.
    /// </summary>
    /// <param name="path">Path.</param>
    /// 回收特效，如果该 path 保存在 mDelayRecycleEffcet中，特效的孩子对象都会重置
    /// 如果该 path 没在 mDelayRecycleEffcet中，直接返回 不重置！！！
    public void RecycleEffect(string path)
    {
        Transform trans = null;
        if (mDelayRecycleEffcet.TryGetValue(path, out trans))
        {
            DespawnSkill(path, trans);
            mDelayRecycleEffcet.Remove(path);
        }
        else
        {
            Debug.LogError("不存在特效 effect = " + path);
            return;
        }
    }

    #region 创建池子，回收特效

    /// <summary>
    /// Each effect pool preloads one instance with limitAmount 1; adding it to
    /// _perPrefabPoolOptions lets ResetPool reach it.
    /// </summary>
    PrefabPool InsertPool(SpawnPool pool, GameObject obj)
    {
        var po = new PrefabPool(obj.transform);
        po.preloadAmount = 1;
        po.limitAmount = 1;
        pool._perPrefabPoolOptions.Add(po);
        // 这里只有通过CreatePrefabPool后，创建的PrefabPool才会存储
        pool.CreatePrefabPool(po, string.Empty);
        return po;
    }

    public void ResetPool()
    {
        for (int index = mPool._perPrefabPoolOptions.Count, i = 0; i < index; i++)
        {
            mPool._perPrefabPoolOptions[i].ClearExcessPrefab();
        }
        // Forces a garbage collection after the pools are trimmed.
        System.GC.Collect();
    }

    public float GetEffectLastTime(string path)
    {
        if (mEffectDuration != null && mEffectDuration.ContainsKey(path))
        {
            return mEffectDuration[path];
        }
        else
        {
            // Falls back to 1 when no duration is recorded for the path.
            return 1;
        }
    }

    #endregion
}
