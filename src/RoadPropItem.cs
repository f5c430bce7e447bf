/*
 * A pick-up on the road (a coin, or a power-up when it carries a prop id). The player's pick
 * colliders (CharacterPickItemController) take it when their trigger type matches; taking it
 * counts it, starts the power-up of its ConfigProp, if it has one, and takes it off the road. SetGoldMeshRotation turns the visible mesh only, so
 * coins laid out in a curve can face different ways.
 */
using UnityEngine;

public class RoadPropItem : RoadPoolItem
{
    [SerializeField]
    protected Transform m_kGoldMesh;
    [SerializeField]
    protected TriggerType m_eTriggerType = TriggerType.Prop;

    // 是否作为福利兑换道具拾取
    [HideInInspector]
    public bool m_bWelfareExchange;

    // 道具配置（RoadPropGenerator生成时赋值）
    [HideInInspector]
    public ConfigProp m_kPropConfig;

    public TriggerType PickTriggerType
    {
        get { return m_eTriggerType; }
    }

    public void SetGoldMeshRotation(Quaternion kRotation)
    {
        if (m_kGoldMesh != null)
        {
            m_kGoldMesh.localRotation = kRotation;
        }
    }

    public override void OnSpawnRoadPoolItem(TrackPiece kBelongTrackPiece, RoadPoolItem kParent)
    {
        base.OnSpawnRoadPoolItem(kBelongTrackPiece, kParent);
        m_bWelfareExchange = false;
    }

    /// <summary>
    /// The player took the item: it is counted and leaves the road.
    /// </summary>
    public void OnPicked()
    {
        OnPickedItem();
        RoadPackage.DespawnRoadPoolItem(this);
    }

    protected virtual void OnPickedItem()
    {
        GameRoundInfo.PickPropNum.Value += 1;
        if (m_bWelfareExchange)
        {
            GameRoundInfo.PickExchangeNum.Value += 1;
        }
        if (m_kPropConfig != null)
        {
            PropItemEffectManager.AddItemEffect(m_kPropConfig);
            DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Get_Prop, 1);
        }
    }
}
