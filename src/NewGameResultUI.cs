/*
 * The result of a round (GameResultDataManager): score, distance, coins. Going home ends the
 * round, closes the in-game window and shows the main page.
 */
using UnityEngine;

public class NewGameResultUI : BaseUI
{
    [SerializeField]
    private UILabel mScoreLabel;
    [SerializeField]
    private UILabel mDistanceLabel;
    [SerializeField]
    private UILabel mGoldLabel;

    private bool m_bRoundEnded;

    public override void Open()
    {
        Open(false);
    }

    /// <summary>
    /// bReopen: shown again over the same result (after a reward window), so the round is not
    /// ended a second time.
    /// </summary>
    public void Open(bool bReopen)
    {
        if (!bReopen)
        {
            m_bRoundEnded = false;
        }
        base.Open();
    }

    public override void UpdateUI()
    {
        GameResultDataManager kResult = GameResultDataManager.s_Instance;
        if (mScoreLabel != null)
        {
            mScoreLabel.text = kResult.Score.ToString();
        }
        if (mDistanceLabel != null)
        {
            mDistanceLabel.text = kResult.Distance.ToString();
        }
        if (mGoldLabel != null)
        {
            mGoldLabel.text = kResult.GoldNum.ToString();
        }
    }

    public void OnClickHome()
    {
        CloseAndNoOpenPreWind();
        if (!m_bRoundEnded)
        {
            m_bRoundEnded = true;
            if (GameControl.Instance != null)
            {
                GameControl.Instance.EndGame();
            }
        }
        if (UIMgr.IsPageActive(UIPage.BaseInGameUI))
        {
            UIMgr.Get<BaseInGameUI>(UIPage.BaseInGameUI).CloseAndNoOpenPreWind();
        }
        if (UIMgr.Instance != null)
        {
            UIMgr.Instance.MainPage.Open();
        }
    }

    public override void OnEscape()
    {
        OnClickHome();
    }
}
