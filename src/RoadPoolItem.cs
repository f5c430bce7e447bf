/*
 * Base of every object that makes up the generated road: the track pieces and what sits on them
 * (obstacles, coins, props, skins). Items form a tree under their track piece: Children are the
 * items hung under this one, either spawned from the RoadData pool through RoadPackage.GenerateItem
 * or built into a track piece's prefab and registered by the piece when it is laid out. RoadPackage
 * takes a whole branch back with DespawnRoadPoolItem, children first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RoadPoolItem : MonoBehaviour
{
    [HideInInspector]
    public TrackPiece m_kBelongTrackPiece;          // 所属的赛道
    [HideInInspector]
    public RoadPoolItem m_kParent;                  // 树结构中的父节点

    // True when the item was spawned from the RoadData pool (it goes back there); false when it
    // is part of a track piece's prefab (it is only hidden on despawn).
    [HideInInspector]
    public bool m_bSpawnedFromPool;
    // Set when a built-in item was hidden by a despawn, so the piece shows it again on reuse.
    [HideInInspector]
    public bool m_bHiddenByDespawn;

    private List<RoadPoolItem> m_arrChildren = new List<RoadPoolItem>();

    public List<RoadPoolItem> Children
    {
        get { return m_arrChildren; }
    }

    /// <summary>
    /// The road item that owns the object a collider sits on: the nearest item up the hierarchy
    /// that is on the road, skipping track pieces and skins (those are never despawned one by
    /// one). Null when the object is no part of a road item.
    /// </summary>
    public static RoadPoolItem GetRoadPoolItem2Despawn(GameObject go)
    {
        if (go == null)
        {
            return null;
        }
        Transform ts = go.transform;
        while (ts != null)
        {
            RoadPoolItem item = ts.GetComponent<RoadPoolItem>();
            if (item != null)
            {
                if (item is TrackPiece || item is RoadSkinItem || item is RandomRoadSkinGenerator)
                {
                    return null;
                }
                if (item.m_kBelongTrackPiece != null)
                {
                    return item;
                }
            }
            ts = ts.parent;
        }
        return null;
    }

    /// <summary>
    /// Called when the item joins a track piece, before its position is set.
    /// </summary>
    public virtual void OnSpawnRoadPoolItem(TrackPiece kBelongTrackPiece, RoadPoolItem kParent)
    {
        m_kBelongTrackPiece = kBelongTrackPiece;
        m_kParent = kParent;
        enabled = true;
    }

    /// <summary>
    /// Called when the item leaves the road, after its children have gone.
    /// </summary>
    public virtual void OnDespawnRoadPoolItem()
    {
    }

    /// <summary>
    /// Called by the track piece once the item's position on the road is final.
    /// </summary>
    public virtual void AfterSetPositionInfos()
    {
    }

    /// <summary>
    /// The same as AfterSetPositionInfos, for items that spread their work over frames.
    /// </summary>
    public virtual IEnumerator AfterSetPositionInfosIEnumerator()
    {
        AfterSetPositionInfos();
        yield break;
    }
}
