/*
 * The score (endless) tab of the rank window: the current season's ranking, or the previous
 * season's, one at a time. Opening the tab shows the current season.
 */
using UnityEngine;

public class NormalRankUI : RankBaseUI
{
    [SerializeField]
    RankCurrentSeasonUI mCurrentSeasonUI;
    [SerializeField]
    RankPreviousSeason mPreviousSeasonUI;

    public override void OpenUI()
    {
        OnShowCurrentOrPrevious(true);
    }

    /// <summary>
    /// Shows the current season (true) or the previous one (false) and draws it.
    /// </summary>
    public void OnShowCurrentOrPrevious(bool isCurrent)
    {
        mCurrentSeasonUI.gameObject.SetActive(isCurrent);
        mPreviousSeasonUI.gameObject.SetActive(!isCurrent);
        if (isCurrent)
        {
            mCurrentSeasonUI.OpenUI();
        }
        else
        {
            mPreviousSeasonUI.OpenUI();
        }
    }

    public bool ShowingPreviousUI()
    {
        return mPreviousSeasonUI.gameObject.activeSelf;
    }

    public void OnClickPreviousBtn()
    {
        OnShowCurrentOrPrevious(false);
    }
}
