/*
 * Drag-and-drop behaviour for one food icon: it forwards start, move and release to the
 * HomeFoodItem on its parent and brings the icon back to where it started. A release on an object
 * named "mouth" counts as feeding; anything else sends the icon back.
 */
using UnityEngine;

public class HomeFoodDragDropItem : UIDragDropItem
{
    private Vector3 m_pos;
    private HomeFoodItem m_foodItem;

    void Awake()
    {
        // The start position is captured once in Awake and is the return point for every drag.
        m_pos = transform.localPosition;
        m_foodItem = transform.parent.GetComponent<HomeFoodItem>();
    }

    protected override void OnDragDropStart()
    {
        base.OnDragDropStart();
        m_foodItem.OnFoodDragStart();
    }

    protected override void OnDragDropMove(Vector2 delta)
    {
        base.OnDragDropMove(delta);
        m_foodItem.OnFoodMove();
    }

    protected override void OnDragDropRelease(GameObject surface)
    {
        base.OnDragDropRelease(surface);
        // A hit snaps back instantly and reports true; a miss glides back over 0.3 s and reports
        // false.
        if (surface != null && surface.name == "mouth")
        {
            this.transform.localPosition = m_pos;
            m_foodItem.OnFoodDrop(true);
        }
        else
        {
            iTween.MoveTo(base.gameObject, iTween.Hash("position", m_pos, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
            m_foodItem.OnFoodDrop(false);
        }
    }
}
