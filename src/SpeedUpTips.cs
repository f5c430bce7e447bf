/*
 * The "speed up" notice of the game play page: ShowTips shows it for a moment.
 */
using UnityEngine;

public class SpeedUpTips : MonoBehaviour
{
    private const float SHOW_TIME = 2f;

    [SerializeField]
    private GameObject mTips;

    public void ShowTips()
    {
        if (mTips == null)
        {
            return;
        }
        CancelInvoke("HideTips");
        NGUITools.SetActive(mTips, true);
        Invoke("HideTips", SHOW_TIME);
    }

    private void HideTips()
    {
        NGUITools.SetActive(mTips, false);
    }
}
