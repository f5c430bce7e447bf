/*
 * The in-game window (prefab BaseGamingUI): holds the game play page (score, distance, power-up
 * bars) and the collect-letters strip.
 */
using UnityEngine;

public class BaseInGameUI : BaseUI
{
    public GamePlayPage mGamePlayPage;
    [SerializeField]
    private CollectLetterIngameUI mCollectLetterIngameUI;

    /// <summary>
    /// Shows the window with the game play page of a starting round.
    /// </summary>
    public void OpenGamePlayPage()
    {
        Open();
        if (mGamePlayPage != null)
        {
            mGamePlayPage.Open(true, true);
        }
    }

    /// <summary>
    /// Shows the letters strip, refreshed to the letters collected so far.
    /// </summary>
    public void showCollectLetterIngameUI()
    {
        if (mCollectLetterIngameUI != null)
        {
            NGUITools.SetActive(mCollectLetterIngameUI.gameObject, true);
            mCollectLetterIngameUI.onShow();
        }
    }

    public override void CloseAndNoOpenPreWind()
    {
        if (mGamePlayPage != null)
        {
            mGamePlayPage.Close();
        }
        base.CloseAndNoOpenPreWind();
    }
}
