/*
 * Trigger holding resource path prefixes for items and obstacles; Pool looks up the road-data pool
 * anew on every access.
 */
using PathologicalGames;
using UnityEngine;

public class SpawnItemsTrigger : TriggerBase {
  


    string ItemPath = "Prefabs/Item/";
    string ObstaclePath = "Prefabs/Obstacle/";
    void OnTriggerEnter(Collider collider)
    {
    }

    SpawnPool Pool { get { return PoolUtil.GetPoolByPoolType(POOL_TYPE.RoadData); } }

    void Test()
    {
    }

}
