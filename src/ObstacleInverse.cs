/*
 * On spawn during play, requests one pooled obstacle named by the serialized module and parents it
 * here. Its x scale is -1, so it appears as a left-right mirrored copy.
 */
using UnityEngine;
[ExecuteInEditMode]
public class ObstacleInverse : RoadPoolItem {
    [SerializeField]
    private string m_strObstacleMoudle;

	void Awake () {
	}

    public override void OnSpawnRoadPoolItem(TrackPiece kBelongTrackPiece, RoadPoolItem kParent)
    {
        base.OnSpawnRoadPoolItem(kBelongTrackPiece, kParent);
        if (Application.isPlaying)
        {
            RoadPoolItem obstacleItem = RoadPackage.GenerateItem<RoadPoolItem>(m_strObstacleMoudle, m_kBelongTrackPiece, this);
            Transform item = obstacleItem.transform;
            item.parent = transform;
            item.localPosition = Vector3.zero;
            // Negative x scale mirrors the obstacle across this object's local x axis.
            item.localScale = new Vector3(-1, 1, 1);
            item.localRotation = Quaternion.identity;
        }
    }
}   
