// Stand-in for the NGUI plug-in: NGUITools (adding children, activating, layers, depth order) and
// RealTime (time that ignores Time.timeScale).
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    // A new empty child of parent, on the parent's layer.
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject("GameObject");
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
            ResetLocal(go.transform);
            go.layer = parent.layer;
        }
        return go;
    }

    // A copy of prefab placed under parent at its origin, on the parent's layer.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = parent != null
            ? Object.Instantiate(prefab, parent.transform, false)
            : Object.Instantiate(prefab);
        if (go != null && parent != null)
        {
            ResetLocal(go.transform);
            go.layer = parent.layer;
        }
        return go;
    }

    static void ResetLocal(Transform t)
    {
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }

    // Puts go and everything under it on layer.
    public static void SetLayer(GameObject go, int layer)
    {
        if (go == null) return;
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++)
            SetLayer(t.GetChild(i).gameObject, layer);
    }

    // Draws go above everything else: its panels (or, with no panel, its widgets) get the highest
    // depths, and the depths of all panels (widgets) are then renumbered 0, 1, 2... in order.
    public static void BringForward(GameObject go)
    {
        if (go == null) return;
        UIPanel[] panels = go.GetComponentsInChildren<UIPanel>(true);
        if (panels.Length > 0)
        {
            List<UIPanel> all = new List<UIPanel>(Object.FindObjectsOfType<UIPanel>());
            Raise(panels, all, p => p.depth, (p, d) => p.depth = d);
            return;
        }
        UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
        if (widgets.Length > 0)
        {
            List<UIWidget> all = new List<UIWidget>(Object.FindObjectsOfType<UIWidget>());
            Raise(widgets, all, w => w.depth, (w, d) => w.depth = d);
        }
    }

    static void Raise<T>(T[] mine, List<T> all, System.Func<T, int> get, System.Action<T, int> set) where T : Object
    {
        foreach (T m in mine)
            if (!all.Contains(m)) all.Add(m);
        int top = int.MinValue;
        foreach (T o in all)
            if (get(o) > top) top = get(o);
        int bottom = int.MaxValue;
        foreach (T m in mine)
            if (get(m) < bottom) bottom = get(m);
        // Keep their order among themselves, all above the rest.
        foreach (T m in mine)
            set(m, get(m) - bottom + top + 1);
        // Renumber, keeping order and keeping equal depths equal.
        all.Sort((a, b) => get(a).CompareTo(get(b)));
        int next = -1, last = int.MinValue;
        foreach (T o in all)
        {
            int d = get(o);
            if (d != last) { next++; last = d; }
            set(o, next);
        }
    }
}

public static class RealTime
{
    // Seconds since the start, whatever Time.timeScale is.
    public static float time { get { return Time.realtimeSinceStartup; } }
}
