/*
 * Helpers around PathologicalGames pools: fetch a SpawnPool by name or create one, register a
 * prefab with a preload count, and check by prefab name whether a pool already holds it.
 */
using UnityEngine;
using PathologicalGames;

public class PoolUtil
{
    public static SpawnPool GetPoolByPoolType(string kType)
    {
        SpawnPool loSpawnPool = null;
        // Reuses a pool already registered under this name; otherwise creates one with that name.
        if (!PoolManager.Pools.TryGetValue(kType, out loSpawnPool))
        {
            loSpawnPool = PoolManager.Pools.Create(kType);
        }
        return loSpawnPool;
    }
 
    // adding a pool (prefab) to a pool
    public static PrefabPool InsertPool(SpawnPool pool, Transform tran, int preloadAmount = 1)
    {
        // creating PrefabPool instance setting it up
        PrefabPool newPrefabPool = new PrefabPool(tran);
        newPrefabPool.preloadAmount = preloadAmount;

        // addding prefab pool to pool
        pool._perPrefabPoolOptions.Add(newPrefabPool);

        // creating the prefab pool
        pool.CreatePrefabPool(newPrefabPool, string.Empty);

        return newPrefabPool;
    }

    public static bool IsConatinPrefabPool(string name, SpawnPool pool)
    {
        var contains = pool._perPrefabPoolOptions;

        for (int i = 0; i < contains.Count; ++i)
        {
            var pPool = contains[i];
            // Matches on prefab name alone, with case-sensitive string equality, so different
            // prefabs sharing a name count as present; an empty list yields false.
            if (pPool.prefab.name == name)
	        {
                return true;
	        }
        }

        return false;
    }
}
