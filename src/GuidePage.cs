/*
 * The guide's window, drawn above every other window: each time a window moves to the front,
 * UIMgr puts the guide back on top. It shows a pointing finger, a tip and a skip button.
 */
using UnityEngine;

public class GuidePage : BaseUI
{
    public static GuidePage Instance;

    [SerializeField]
    private GameObject m_finger;
    [SerializeField]
    private GameObject m_tips;
    [SerializeField]
    private GameObject m_skipBtn;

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

    /// <summary>
    /// The finger, tip and skip button show while a guide runs.
    /// </summary>
    public override void UpdateUI()
    {
        bool guide = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Max);
        SetActiveFinger(guide);
        SetActiveTips(guide);
        SetActiveSkipBtn(guide);
    }

    public void SetActiveFinger(bool active)
    {
        m_finger.SetActive(active);
    }

    public void SetActiveTips(bool active)
    {
        m_tips.SetActive(active);
    }

    public void SetActiveSkipBtn(bool active)
    {
        m_skipBtn.SetActive(active);
    }
}
