/*
 * A spawn point inside a RoadObjectContainer: when the container shows it, it spawns its module
 * from the road pool at its own place, as a child item of the container on the container's
 * track piece.
 */
using System.Collections;
using UnityEngine;

public class RoadObjectGenerate : MonoBehaviour
{
    [SerializeField]
    private string m_strModule;

    public void GenerateItem(RoadPoolItem kParent, TrackPiece kBelongTrackPiece)
    {
        if (string.IsNullOrEmpty(m_strModule))
        {
            return;
        }
        RoadPoolItem kItem = RoadPackage.GenerateItem<RoadPoolItem>(m_strModule, kBelongTrackPiece, kParent);
        if (kItem != null)
        {
            Transform ts = kItem.transform;
            ts.position = transform.position;
            ts.rotation = transform.rotation;
            ts.localScale = Vector3.one;
            kItem.AfterSetPositionInfos();
        }
    }

    /// <summary>
    /// The same spawn, then one frame's wait, so a container can spread its spawns over frames.
    /// </summary>
    public IEnumerator GenerateItemIEnumerator(RoadPoolItem kParent, TrackPiece kBelongTrackPiece)
    {
        GenerateItem(kParent, kBelongTrackPiece);
        yield return null;
    }
}
