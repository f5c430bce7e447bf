/*
 * A pick-up collider on the runner for one kind of road item (TriggerType): it takes every
 * matching RoadPropItem it touches. The magnet widens the gold collider (UpdatePickRange); the
 * magic jump turns its own collider on and off. A kind that has no collider on the runner's
 * prefab gets one made on first request.
 */
using System.Collections.Generic;
using UnityEngine;

public class CharacterPickItemController : MonoBehaviour
{
    private static Dictionary<TriggerType, CharacterPickItemController> s_dicControllers = new Dictionary<TriggerType, CharacterPickItemController>();

    [SerializeField]
    private TriggerType m_eTriggerType = TriggerType.Gold;
    [SerializeField]
    private BoxCollider m_kCollider;

    private Vector3 m_vctDefaultSize = Vector3.one;

    public static CharacterPickItemController GetPickController(TriggerType eType)
    {
        CharacterPickItemController kController;
        if (s_dicControllers.TryGetValue(eType, out kController) && kController != null)
        {
            return kController;
        }
        if (PlayerController.Instance == null)
        {
            return null;
        }
        GameObject go = new GameObject("Pick" + eType);
        go.transform.parent = PlayerController.Instance.transform;
        go.transform.localPosition = Vector3.zero;
        BoxCollider kCollider = go.AddComponent<BoxCollider>();
        kCollider.isTrigger = true;
        kController = go.AddComponent<CharacterPickItemController>();
        kController.m_eTriggerType = eType;
        kController.m_kCollider = kCollider;
        kController.m_vctDefaultSize = kCollider.size;
        s_dicControllers[eType] = kController;
        return kController;
    }

    void Awake()
    {
        if (m_kCollider == null)
        {
            m_kCollider = GetComponent<BoxCollider>();
        }
        if (m_kCollider != null)
        {
            m_vctDefaultSize = m_kCollider.size;
        }
        s_dicControllers[m_eTriggerType] = this;
    }

    /// <summary>
    /// Picks up everything within dRange sideways and ahead.
    /// </summary>
    public void UpdatePickRange(float dRange)
    {
        if (m_kCollider != null)
        {
            m_kCollider.size = new Vector3(dRange * 2, Mathf.Max(m_vctDefaultSize.y, dRange * 2), dRange * 2);
        }
    }

    public void ResetPickRange()
    {
        if (m_kCollider != null)
        {
            m_kCollider.size = m_vctDefaultSize;
        }
    }

    public void SetColliderState(bool bEnable)
    {
        if (m_kCollider != null)
        {
            m_kCollider.enabled = bEnable;
        }
    }

    void OnTriggerEnter(Collider kOther)
    {
        RoadPropItem kItem = kOther.GetComponentInParent<RoadPropItem>();
        if (kItem != null && kItem.m_kBelongTrackPiece != null && kItem.PickTriggerType == m_eTriggerType)
        {
            kItem.OnPicked();
        }
    }
}
