/*
 * Builds the road out of pooled prefabs: chooses the next road data, spawns track pieces and road
 * items from the RoadData pool and hangs them in the item tree, and takes whole branches back.
 * The choice of the next road data keeps, per base type, the distance where it was last used.
 */
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

public class RoadPackage
{
    // 每种路段类型上次出现的距离
    private static Dictionary<Road_Base_Type, float> s_dicLastSpawnDistance = new Dictionary<Road_Base_Type, float>();
    private static Dictionary<string, Transform> s_dicPrefabs = new Dictionary<string, Transform>();

    private static SpawnPool Pool
    {
        get { return PoolUtil.GetPoolByPoolType(POOL_TYPE.RoadData); }
    }

    /// <summary>
    /// Starts a new run: forgets which road types were used where, and restarts the spacing of
    /// the randomly generated props.
    /// </summary>
    public static void Reset()
    {
        s_dicLastSpawnDistance.Clear();
        RoadPropGenerator.LastInitZ = 0;
        RoadPropGenerator.LastGenerateMagicFlyInitZ = 0;
    }

    /// <summary>
    /// The road data to build next at dCurrentZ (the built edge; distance is -Z). A boss section
    /// comes first when BossRoadController asks for one. Otherwise one normal road data is drawn
    /// by its probability among those allowed here: not a guide road, far enough from the start
    /// (m_dSpawnAtLeastDistance), not its own type again within m_dSpawnMaxDistance, and no type
    /// in its mutex list among the roads now on the track.
    /// </summary>
    public static RoadDataStruct GetNextRoadData(float dCurrentZ, List<string> kCurrentCreatedRoadNames)
    {
        float dDistance = -dCurrentZ;
        RoadPreLoader kLoader = RoadPreLoader.Instance;
        if (kLoader == null)
        {
            return new RoadDataStruct();
        }

        string strBossRoad = BossRoadController.GetNextRoadDataName();
        if (!string.IsNullOrEmpty(strBossRoad))
        {
            RoadData kBossRoad = kLoader.GetRoadDataByName(strBossRoad);
            if (kBossRoad != null)
            {
                return Pick(kBossRoad, dDistance);
            }
        }

        List<int> kCreatedTypes = new List<int>();
        if (kCurrentCreatedRoadNames != null)
        {
            for (int i = 0; i < kCurrentCreatedRoadNames.Count; i++)
            {
                RoadData kCreated = kLoader.GetRoadDataByName(kCurrentCreatedRoadNames[i]);
                if (kCreated != null && !kCreatedTypes.Contains((int)kCreated.m_kBaseType))
                {
                    kCreatedTypes.Add((int)kCreated.m_kBaseType);
                }
            }
        }

        List<RoadDataRandom> kCandidates = new List<RoadDataRandom>();
        List<RoadDataRandom> kFallback = new List<RoadDataRandom>();
        List<RoadData> kAll = kLoader.AllRoadDatas;
        for (int i = 0; i < kAll.Count; i++)
        {
            RoadData kData = kAll[i];
            if (kData == null || kData.m_dProbability <= 0 || IsGuideRoad(kData.m_kBaseType))
            {
                continue;
            }
            RoadDataRandom kRandom = new RoadDataRandom();
            kRandom.m_kRoadData = kData;
            kRandom.Weight = kData.m_dProbability;
            kFallback.Add(kRandom);

            if (dDistance < kData.m_dSpawnAtLeastDistance)
            {
                continue;
            }
            float dLast;
            if (s_dicLastSpawnDistance.TryGetValue(kData.m_kBaseType, out dLast) && dDistance - dLast < kData.m_dSpawnMaxDistance)
            {
                continue;
            }
            if (kData.mMutexList != null && kData.mMutexList.Exists(t => kCreatedTypes.Contains(t)))
            {
                continue;
            }
            kCandidates.Add(kRandom);
        }

        // When every road data is ruled out here, the spacing rules give way rather than the road
        // ending.
        RoadDataRandom kChosen = RandomUtil.GetOneRandomItem<RoadDataRandom>(kCandidates.Count > 0 ? kCandidates : kFallback);
        if (kChosen == null)
        {
            return new RoadDataStruct();
        }
        return Pick(kChosen.m_kRoadData, dDistance);
    }

    private static bool IsGuideRoad(Road_Base_Type eType)
    {
        return eType == Road_Base_Type.GuideRoad || eType == Road_Base_Type.GuideRoadPreBoss || eType == Road_Base_Type.GuideRoadBoss;
    }

    private static RoadDataStruct Pick(RoadData kData, float dDistance)
    {
        s_dicLastSpawnDistance[kData.m_kBaseType] = dDistance;
        return GetRoadDataStructByRoadData(kData);
    }

    /// <summary>
    /// A fresh struct for one use of the road data, its pieces copied in order.
    /// </summary>
    public static RoadDataStruct GetRoadDataStructByRoadData(RoadData kRoadData)
    {
        RoadDataStruct kResult = new RoadDataStruct();
        if (kRoadData == null)
        {
            return kResult;
        }
        kResult.name = kRoadData.name;
        kResult.m_kBaseType = kRoadData.m_kBaseType;
        kResult.roads = new List<Road>();
        if (kRoadData.roads != null)
        {
            for (int i = 0; i < kRoadData.roads.Count; i++)
            {
                Road kRoad = new Road();
                kRoad.module = kRoadData.roads[i].module;
                kRoad.m_kBelongRoadDataStruct = kResult;
                kResult.roads.Add(kRoad);
            }
        }
        return kResult;
    }

    /// <summary>
    /// Spawns the track piece at path resName (its length and tree are set by the caller).
    /// </summary>
    public static TrackpieceDefinedData PackageOneRoad(string resName)
    {
        TrackpieceDefinedData kPiece = SpawnItem<TrackpieceDefinedData>(resName);
        kPiece.Children.Clear();
        return kPiece;
    }

    /// <summary>
    /// Spawns the road item at path strModule as a child item of kParent on kBelongTrackPiece.
    /// The caller places it.
    /// </summary>
    public static T GenerateItem<T>(string strModule, TrackPiece kBelongTrackPiece, RoadPoolItem kParent) where T : RoadPoolItem
    {
        string strPath = RoadPreLoader.Instance != null ? RoadPreLoader.Instance.FilterGenerateItemPath(strModule) : strModule;
        T kItem = SpawnItem<T>(strPath);
        if (kItem == null)
        {
            return null;
        }
        if (kParent != null)
        {
            kItem.transform.parent = kParent.transform;
            kParent.Children.Add(kItem);
        }
        kItem.OnSpawnRoadPoolItem(kBelongTrackPiece, kParent);
        return kItem;
    }

    private static T SpawnItem<T>(string strPath) where T : RoadPoolItem
    {
        Transform kPrefab;
        if (!s_dicPrefabs.TryGetValue(strPath, out kPrefab) || kPrefab == null)
        {
            kPrefab = Resources.Load<Transform>(strPath);
            if (kPrefab == null)
            {
                Debug.LogError("could not find road prefab : " + strPath);
                return null;
            }
            s_dicPrefabs[strPath] = kPrefab;
        }
        Transform ts = Pool.Spawn(kPrefab);
        if (ts == null)
        {
            return null;
        }
        T kItem = ts.GetComponent<T>();
        if (kItem == null)
        {
            // A prefab without the script (missing art) still takes its place on the road.
            kItem = ts.gameObject.AddComponent<T>();
        }
        kItem.m_bSpawnedFromPool = true;
        kItem.m_bHiddenByDespawn = false;
        return kItem;
    }

    /// <summary>
    /// Takes an item off the road with its whole branch, children first: each one is told
    /// (OnDespawnRoadPoolItem) and leaves its parent's children; pooled items go back to the pool,
    /// items built into a piece are hidden until the piece is laid out again.
    /// </summary>
    public static void DespawnRoadPoolItem(RoadPoolItem kItem)
    {
        if (kItem == null)
        {
            return;
        }
        List<RoadPoolItem> kChildren = kItem.Children;
        while (kChildren.Count > 0)
        {
            RoadPoolItem kChild = kChildren[kChildren.Count - 1];
            DespawnRoadPoolItem(kChild);
            // A child that left no trace in the list (already taken) must not stop the loop.
            kChildren.Remove(kChild);
        }

        kItem.OnDespawnRoadPoolItem();
        if (kItem.m_kParent != null)
        {
            kItem.m_kParent.Children.Remove(kItem);
        }
        kItem.m_kParent = null;
        kItem.m_kBelongTrackPiece = null;

        if (kItem.m_bSpawnedFromPool)
        {
            kItem.m_bSpawnedFromPool = false;
            Pool.Despawn(kItem.transform);
        }
        else if (kItem.gameObject.activeSelf)
        {
            kItem.m_bHiddenByDespawn = true;
            kItem.gameObject.SetActive(false);
        }
    }
}
