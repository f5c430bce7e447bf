/*
 * Fills this group with child obstacles after its position is set. In edit mode it loads each
 * module from Resources and instantiates it; in play mode it asks RoadPackage for pooled items.
 * Each obstacle is reset to the group's local origin with identity rotation and unit scale.
 */
using UnityEngine;

public class ObstacleGroup : RoadPoolItem {
	[SerializeField]
	private Transform[] m_arrObstacles;
    private string[] m_arrObstacleMoudles;

	void Awake () {
	}

    public override void AfterSetPositionInfos()
    {
		base.AfterSetPositionInfos ();
		// Edit mode outside play: plain instantiation for preview, with no pooling.
		if (!Application.isPlaying && Application.isEditor)
		{
            InstantiateObstacles ();
		} else if(Application.isPlaying)
		{
            if (m_arrObstacleMoudles != null)
            {
                for (int i = 0; i < m_arrObstacleMoudles.Length; i++)
                {
                    // Each pooled obstacle is created with this group as parent item and the same
                    // owning track piece.
                    RoadPoolItem obstacleItem = RoadPackage.GenerateItem<RoadPoolItem>(m_arrObstacleMoudles[i], m_kBelongTrackPiece, this); 
                    Transform item = obstacleItem.transform;
                    item.parent = transform;
                    item.localPosition = Vector3.zero;
                    item.localRotation = Quaternion.identity;
                    item.localScale = Vector3.one;
                }
            }
		}
    }

    private void InstantiateObstacles()
    {
        if (m_arrObstacleMoudles != null)
        {
            // When module names exist, the serialized array is rebuilt from them, replacing any
            // prefabs assigned in the inspector.
            m_arrObstacles = new Transform[m_arrObstacleMoudles.Length];
            for (int i = 0; i < m_arrObstacleMoudles.Length; i++)
            {
                m_arrObstacles[i] = Resources.Load<Transform>(m_arrObstacleMoudles[i]);
            }
        }
        if (m_arrObstacles != null)
        {
            for (int i = 0; i < m_arrObstacles.Length; i++)
            {
                // A null entry in m_arrObstacles makes Instantiate throw.
                Transform ts = (Transform)Instantiate(m_arrObstacles[i]);
                ts.parent = transform;
                ts.localPosition = Vector3.zero;
                ts.localRotation = Quaternion.identity;
                ts.localScale = Vector3.one;
            }
        }
    }

    public string[] GetObstacleModules
    {
        get
        {
            return m_arrObstacleMoudles;
        }
    }


}   
