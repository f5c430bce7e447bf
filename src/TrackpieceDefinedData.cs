/*
 * A straight track piece as the prefab defines it: it starts at its own position and runs
 * RoadLength units along its backward axis (-forward), so with no rotation the road goes towards
 * negative Z. LinkSelf puts the next piece at this one's end. When RoadController has placed it,
 * NotifyInitRoadObject lays out the road items built into the prefab over a few frames and sets
 * m_bGenerateFinish when all of them are done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrackpieceDefinedData : TrackPiece
{
    [SerializeField]
    private float m_dRoadLength = 50;

    [HideInInspector]
    public bool m_bGenerateFinish = true;
    [HideInInspector]
    public string strRoadDataName;
    public RoadDataStruct mBelongRoadData;

    public float RoadLength
    {
        get { return m_dRoadLength; }
    }

    /// <summary>
    /// The running direction of the piece.
    /// </summary>
    public Vector3 GetForward()
    {
        return -transform.forward;
    }

    private Vector3 StartPos
    {
        get { return transform.position; }
    }

    private Vector3 EndPos
    {
        get { return StartPos + GetForward() * m_dRoadLength; }
    }

    public void InitSelf(float dRoadLength)
    {
        m_dRoadLength = dRoadLength;
        m_bGenerateFinish = false;
        OnSpawnRoadPoolItem(this, null);
    }

    /// <summary>
    /// Places the next piece at this piece's end, turned as this one.
    /// </summary>
    public void LinkSelf(Transform tsNext)
    {
        tsNext.position = EndPos;
        tsNext.rotation = transform.rotation;
        tsNext.localScale = Vector3.one;
    }

    /// <summary>
    /// True when a step of stepDistance from pos stays on this piece. Otherwise the part of the
    /// step up to the piece's end is used up: pos moves to the end and stepDistance keeps the rest.
    /// </summary>
    public bool IsAllowUse(ref float stepDistance, ref Vector3 pos)
    {
        float dRest = m_dRoadLength - Vector3.Dot(pos - StartPos, GetForward());
        if (stepDistance <= dRest)
        {
            return true;
        }
        stepDistance -= Mathf.Max(dRest, 0);
        pos = EndPos;
        return false;
    }

    /// <summary>
    /// Distance along the piece from currentPos to targetPos. A straight piece has a single
    /// segment, so endIndex (the path point the distance runs to) is 0 or 1 and only clamps the
    /// target to the start (0) or leaves it (1).
    /// </summary>
    public float GetCurrentMoveDistance(int endIndex, Vector3 targetPos, Vector3 currentPos)
    {
        Vector3 vctTarget = endIndex <= 0 ? StartPos : targetPos;
        return Vector3.Dot(vctTarget - currentPos, GetForward());
    }

    /// <summary>
    /// Lays out the road items built into the prefab, parents first: each joins the item tree
    /// under its nearest road item (or the piece), triggers re-read their settings, and then it
    /// gets AfterSetPositionInfos. Items that their parent hid while laying out are skipped.
    /// </summary>
    public void NotifyInitRoadObject(Road kRoad)
    {
        m_bGenerateFinish = false;
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(GenerateRoadObjects());
        }
        else
        {
            m_bGenerateFinish = true;
        }
    }

    private IEnumerator GenerateRoadObjects()
    {
        yield return InitBuiltInItems(transform, this);
        m_bGenerateFinish = true;
    }

    private IEnumerator InitBuiltInItems(Transform tsRoot, RoadPoolItem kParent)
    {
        for (int i = 0; i < tsRoot.childCount; i++)
        {
            Transform ts = tsRoot.GetChild(i);
            RoadPoolItem kItem = ts.GetComponent<RoadPoolItem>();
            if (kItem != null && kItem.m_bSpawnedFromPool)
            {
                // Spawned by an item laid out before; it is already in the tree.
                continue;
            }
            if (kItem != null)
            {
                if (kItem.m_bHiddenByDespawn)
                {
                    kItem.m_bHiddenByDespawn = false;
                    ts.gameObject.SetActive(true);
                }
                if (!ts.gameObject.activeInHierarchy)
                {
                    continue;
                }
                kParent.Children.Add(kItem);
                kItem.OnSpawnRoadPoolItem(this, kParent);
                ITriggerBase kTrigger = kItem as ITriggerBase;
                if (kTrigger != null)
                {
                    kTrigger.SetStringData(kTrigger.GetStringData());
                }
                yield return kItem.AfterSetPositionInfosIEnumerator();
                yield return InitBuiltInItems(ts, kItem);
            }
            else if (ts.gameObject.activeInHierarchy)
            {
                yield return InitBuiltInItems(ts, kParent);
            }
        }
    }
}
