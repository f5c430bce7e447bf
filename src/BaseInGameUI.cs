/*
 * The in-game window (prefab BaseGamingUI): holds the game play page (score, distance, power-up
 * bars) and the collect-letters strip. The back key and the app's pause hold the round.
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

    /// <summary>
    /// The back key holds the round, and again goes on with it.
    /// </summary>
    public override void OnEscape()
    {
        GameControl kGameControl = ISingleton<GameControl>.Instance;
        if (kGameControl.HasPausedGame)
        {
            kGameControl.UnPauseGame();
        }
        else
        {
            kGameControl.PauseGame();
        }
    }

    /// <summary>
    /// The round holds while the app is in the background and goes on when it comes back.
    /// </summary>
    public override void OnApplicationPauseHandle(bool pause)
    {
        if (pause)
        {
            ISingleton<GameControl>.Instance.PauseGame();
        }
        else
        {
            ISingleton<GameControl>.Instance.UnPauseGame();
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
