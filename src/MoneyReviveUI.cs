/*
 * The revive offer after a death: revive for gems (the price ReviveMode gives; free with the
 * free-revive privilege) within a countdown, or give up and see the round's result. The
 * countdown stands still while stopCountDown is set (another window is over it). ReviveAction
 * revives without paying (a package that includes the revive was bought); ReviveSuccess starts
 * the revive itself.
 */
using UnityEngine;

public class MoneyReviveUI : BaseUI
{
    private const float COUNT_DOWN_TIME = 5f;           // 复活倒计时

    public static bool stopCountDown = false;

    [SerializeField]
    private UILabel mCountDownLabel;
    [SerializeField]
    private UILabel mNeedGemLabel;

    private float m_dRestTime;
    private bool m_bWaiting;

    /// <summary>
    /// Revives at no cost: the offer closes and the round goes on.
    /// </summary>
    public static void ReviveAction()
    {
        CloseOffer();
        ReviveSuccess(false);
    }

    /// <summary>
    /// The revive is granted (bByGem: it was bought with gems): the round goes on in revive mode.
    /// </summary>
    public static void ReviveSuccess(bool bByGem)
    {
        stopCountDown = false;
        if (bByGem)
        {
            GameRoundInfo.OneRoundReviveCount_diamond.Value += 1;
        }
        GameControl kGameControl = GameControl.Instance;
        if (kGameControl != null)
        {
            kGameControl.ChangeMode(GAME_MODE_TYPE.Revive, null);
        }
    }

    private static void CloseOffer()
    {
        if (UIMgr.IsPageActive(UIPage.MoneyReviveUI))
        {
            UIMgr.Get<MoneyReviveUI>(UIPage.MoneyReviveUI).CloseAndNoOpenPreWind();
        }
    }

    public override void Open()
    {
        base.Open();
        m_dRestTime = COUNT_DOWN_TIME;
        m_bWaiting = true;
        stopCountDown = false;
    }

    public override void UpdateUI()
    {
        if (mNeedGemLabel != null)
        {
            mNeedGemLabel.text = ReviveMode.GetCurrentReviveNeedGemNum().ToString();
        }
        UpdateCountDownLabel();
    }

    void Update()
    {
        if (!m_bWaiting || stopCountDown)
        {
            return;
        }
        m_dRestTime -= Time.deltaTime;
        UpdateCountDownLabel();
        if (m_dRestTime <= 0)
        {
            OnClickGiveUp();
        }
    }

    private void UpdateCountDownLabel()
    {
        if (mCountDownLabel != null)
        {
            mCountDownLabel.text = Mathf.CeilToInt(Mathf.Max(m_dRestTime, 0)).ToString();
        }
    }

    public void OnClickRevive()
    {
        int iNeedGem = ReviveMode.GetCurrentReviveNeedGemNum();
        if (iNeedGem == 0)
        {
            RevivePushPackageMgr.ResetPrivilegeFreeReviveTimes();
            m_bWaiting = false;
            ReviveAction();
            return;
        }
        int iDiamondId = GetDiamondItemId();
        stopCountDown = true;
        PlayerItemManager.MinusItem(iDiamondId, iNeedGem, true, false, FlowReason.BuyReviveGem, bSuccess =>
        {
            stopCountDown = false;
            if (bSuccess)
            {
                m_bWaiting = false;
                GameRoundInfo.OneRoundReviveCost_diamond.Value += iNeedGem;
                CloseAndNoOpenPreWind();
                ReviveSuccess(true);
            }
        });
    }

    /// <summary>
    /// No revive: the round ends and its result shows.
    /// </summary>
    public void OnClickGiveUp()
    {
        m_bWaiting = false;
        CloseAndNoOpenPreWind();
        CollectLetterSaveData.OnGameOver();
        GameResultDataManager.s_Instance.UpdateGameResultData();
        UIMgr.Get<NewGameResultUI>(UIPage.GameResult).Open();
    }

    public override void OnEscape()
    {
        OnClickGiveUp();
    }

    private static int GetDiamondItemId()
    {
        if (ConfigItem.datas != null)
        {
            for (int i = 0; i < ConfigItem.datas.Length; i++)
            {
                if (ConfigItem.datas[i] != null && ConfigItem.datas[i].ItemType == (int)PLAYER_ITEM_TYPE.DIAMOND)
                {
                    return ConfigItem.datas[i].ItemId;
                }
            }
        }
        return 0;
    }
}
