/*
 * The coins laid in the air for a magic flight: Init puts a line of coins at the flying height
 * on the middle lane, from beginZ onwards over dLength units of the run (towards negative Z);
 * ReleaseGolds takes back those not picked.
 */
using System.Collections.Generic;
using UnityEngine;

public class AirGoldsManager : ISingleton<AirGoldsManager>
{
    private const string GOLD_PREFAB = "Prefabs/Prop/GoldItem";
    private const float GOLD_SPACING = 4f;              // 金币间隔

    private List<RoadGoldItem> m_arrGolds = new List<RoadGoldItem>();

    public void Init(float dBeginZ, float dLength, float dHeight)
    {
        ReleaseGolds();
        TrackPiece kTrack = RoadController.Instance != null ? RoadController.Instance.CurrentPlayerStayTrack : null;
        float dGroundY = PlayerController.Instance != null ? PlayerController.Instance.mCurrentPos.y : 0;
        for (float d = 0; d <= dLength; d += GOLD_SPACING)
        {
            RoadGoldItem kGold = RoadPackage.GenerateItem<RoadGoldItem>(GOLD_PREFAB, kTrack, null);
            if (kGold == null)
            {
                break;
            }
            kGold.transform.position = new Vector3(0, dGroundY + dHeight, dBeginZ - d);
            m_arrGolds.Add(kGold);
        }
    }

    public void ReleaseGolds()
    {
        for (int i = 0; i < m_arrGolds.Count; i++)
        {
            // A picked coin has already left the road (and may be out again as another coin).
            if (m_arrGolds[i] != null && m_arrGolds[i].m_bSpawnedFromPool && m_arrGolds[i].m_kParent == null && m_arrGolds[i].m_kBelongTrackPiece != null)
            {
                RoadPackage.DespawnRoadPoolItem(m_arrGolds[i]);
            }
        }
        m_arrGolds.Clear();
    }
}
