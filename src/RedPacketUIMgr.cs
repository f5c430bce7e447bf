/*
 * Receives start-of-run and red-packet count calls from the in-game page; at run start it returns
 * at once while the level guide is triggered, otherwise it clears its shown flag first.
 */
using UnityEngine;

public class RedPacketUIMgr : MonoBehaviour
{
    [SerializeField]
    private UIGrid mGrid;
    [SerializeField]
    private RedPacketUIDialog mRedPacketUIDialog;

    private bool m_bShowed;

    public void OnStartGame()
    {
        bool flag = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);
        if (flag)
        {
            return;
        }
        m_bShowed = false;

        showCurrentTask();
    }

    private void showCurrentTask()
    {
    }

    public void UpdateScore(int newScore)
    {
        showCurrentTask();
    }
}
