/*
 * Gives the NGUI root of the UI (UIRoot) to code that lays itself out by how the root fits the
 * screen. The root is looked up in the scene on first use and kept; null while there is none.
 */
using UnityEngine;

public class UIAdapter
{
    private static UIRoot s_uiRoot;

    public static UIRoot uiRoot
    {
        get
        {
            if (s_uiRoot == null)
            {
                s_uiRoot = Object.FindObjectOfType<UIRoot>();
            }
            return s_uiRoot;
        }
    }
}
