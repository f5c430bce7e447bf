// Stand-in for the NGUI plug-in: UIPanel (a clipped area with a draw depth) and UIScrollView (a
// panel's content that can be scrolled and put back to where it started).
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    [SerializeField] int mDepth;
    [SerializeField] Vector2 mClipOffset;

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    // How far the clipped area is moved from the panel's position.
    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set { mClipOffset = value; }
    }
}

public class UIScrollView : MonoBehaviour
{
    bool mHasStart;
    Vector3 mStartPosition;
    Vector2 mStartClipOffset;

    UIPanel panel { get { return GetComponent<UIPanel>(); } }

    void Awake()
    {
        RecordStart();
    }

    void RecordStart()
    {
        if (mHasStart) return;
        mHasStart = true;
        mStartPosition = transform.localPosition;
        UIPanel p = panel;
        if (p != null) mStartClipOffset = p.clipOffset;
    }

    // Scrolls back to the start: the panel's position and clip offset as they were when it woke.
    public void ResetPosition()
    {
        RecordStart();
        transform.localPosition = mStartPosition;
        UIPanel p = panel;
        if (p != null) p.clipOffset = mStartClipOffset;
    }
}
