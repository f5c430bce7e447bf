// Stand-in for the NGUI plug-in: UIDragDropItem, an object that can be dragged and dropped. It turns
// the touch messages (OnPress, OnDragStart, OnDrag, OnDragEnd) into OnDragDropStart, OnDragDropMove
// and OnDragDropRelease(surface), where the surface is what UICamera.hoveredObject says.
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
    bool mDragging;

    void OnPress(bool pressed)
    {
        if (!pressed && mDragging) EndDrag();
    }

    void OnDragStart()
    {
        if (!enabled || mDragging) return;
        mDragging = true;
        OnDragDropStart();
    }

    void OnDrag(Vector2 delta)
    {
        if (!mDragging) return;
        OnDragDropMove(delta);
    }

    void OnDragEnd()
    {
        if (mDragging) EndDrag();
    }

    void EndDrag()
    {
        mDragging = false;
        OnDragDropRelease(UICamera.hoveredObject);
    }

    // The drag begins.
    protected virtual void OnDragDropStart() { }

    // The item follows the finger.
    protected virtual void OnDragDropMove(Vector2 delta)
    {
        transform.localPosition += new Vector3(delta.x, delta.y, 0f);
    }

    // The item was let go over surface (null when over nothing).
    protected virtual void OnDragDropRelease(GameObject surface) { }
}
