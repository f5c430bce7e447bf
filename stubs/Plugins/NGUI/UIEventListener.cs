// Stand-in for the NGUI plug-in: UIEventListener, which turns the touch messages NGUI sends to an
// object (OnClick, OnDrag, OnDragOver, OnDragOut) into calls of delegates the code assigns.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public VectorDelegate onDrag;
    public VoidDelegate onDragOver;
    public VoidDelegate onDragOut;

    // The listener on go, added when it has none.
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }

    void OnClick()
    {
        if (UIButton.IsDisabled(gameObject)) return;
        if (onClick != null) onClick(gameObject);
    }

    void OnDrag(Vector2 delta)
    {
        if (onDrag != null) onDrag(gameObject, delta);
    }

    // dragged is the object being dragged over this one.
    void OnDragOver(GameObject dragged)
    {
        if (onDragOver != null) onDragOver(gameObject);
    }

    void OnDragOut(GameObject dragged)
    {
        if (onDragOut != null) onDragOut(gameObject);
    }
}

// The part of NGUI's UICamera that drag and drop reads: the object under the finger. The host sets
// it before a drop.
public static class UICamera
{
    public static GameObject hoveredObject;
}
