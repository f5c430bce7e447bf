/*
 * The guide's window, drawn above every other window: each time a window moves to the front,
 * UIMgr puts the guide back on top.
 */
using UnityEngine;

public class GuidePage : BaseUI
{
    public static GuidePage Instance;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// One step above the front window; UIMgr spaces window depths 3 apart.
    /// </summary>
    public void ResetCameraDepth()
    {
        CameraDepth = UIMgr.LaseUICameraDepth() + 3;
    }
}
