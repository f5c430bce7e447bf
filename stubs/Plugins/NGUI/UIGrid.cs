// Stand-in for the NGUI plug-in: UIGrid, which lays its active children out in cells of
// cellWidth x cellHeight, in one row or one column (wrapping after maxPerLine when that is set).
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public int maxPerLine;
    public bool hideInactive = true;
    // Set it to have the grid lay itself out on its next Update.
    public bool repositionNow;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        Reposition();
    }

    // Puts the child under the grid and lays the grid out again.
    public void AddChild(Transform trans)
    {
        if (trans == null) return;
        trans.parent = transform;
        Reposition();
    }

    // Children in their sibling order; the first sits at the grid's origin, the next ones to the
    // right (Horizontal) or below (Vertical).
    public void Reposition()
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (hideInactive && !child.gameObject.activeSelf) continue;
            children.Add(child);
        }
        for (int i = 0; i < children.Count; i++)
        {
            int along = maxPerLine > 0 ? i % maxPerLine : i;
            int across = maxPerLine > 0 ? i / maxPerLine : 0;
            int col = arrangement == Arrangement.Horizontal ? along : across;
            int row = arrangement == Arrangement.Horizontal ? across : along;
            Vector3 pos = children[i].localPosition;
            children[i].localPosition = new Vector3(col * cellWidth, -row * cellHeight, pos.z);
        }
    }
}
