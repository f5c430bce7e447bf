/*
 * Leaderboard window with three tabs (normal, race and friend), each backed by its own panel.
 * Awake adds the currency top bar and wires the tab toggles. Open selects a default tab. Every tab
 * click runs UpdateRankPanelStats, which activates the panels matching the toggles and opens one
 * of them. Closing first steps the normal panel back from its previous-season view before the
 * window itself closes.
 */
using UnityEngine;


public class RankUI : BaseUI
{
    #region MyRegion
    string ShopTopTabPrefabPath = "Prefabs/UI/Shop/ShopTopTab";
    #endregion

    [SerializeField]
    UIToggle mNormalRankTgl;

    [SerializeField]
    UIToggle mRaceRankTgl;

    [SerializeField]
    UIToggle mFriendRankTgl;
    [SerializeField]
    Transform mShopTopBarParent;

    [SerializeField]
    RaceRankUI mRaceRankUI;

    [SerializeField]
    NormalRankUI mNormalRankUI;

    [SerializeField]
    FriendRankUI mFriendRankUI;
    
    void Awake()
    {
        //先添加计量工具
        GameObject _go = NGUITools.AddChild(mShopTopBarParent.gameObject, Resources.Load(ShopTopTabPrefabPath, typeof(GameObject)) as GameObject);
        // The bar's own return button is hidden, but its return event still routes to
        // OnClickCloseBtn. Diamond and gold clicks only send tracking events.
        _go.transform.localPosition = ShopTopUI.LocalPos;
        ShopTopUI _shopTopUI = _go.GetComponent<ShopTopUI>();
        _shopTopUI.ShowReturnBtn(false);
        _shopTopUI.InitReturnEvent(OnClickCloseBtn);
        _shopTopUI.InitDiamondEvent(ClickDiamond);
        _shopTopUI.InitClickGoldEvent(ClickGold);
        // All three tabs lead to the same refresh, which works out the chosen tab from the toggle
        // values alone.
        UIEventListener.Get(mNormalRankTgl.gameObject).onClick += OnClickNormalRankTroggle;
        UIEventListener.Get(mRaceRankTgl.gameObject).onClick += OnClickRaceRankTroggle;
        UIEventListener.Get(mFriendRankTgl.gameObject).onClick += OnClickFriendRankTroggle;
    }

    void ClickDiamond()
    {
        GarfieldDsTrack.CustomEventFlow("shop_func","34004",string.Empty,string.Empty);
    }

    void ClickGold()
    {
        GarfieldDsTrack.CustomEventFlow("shop_func", "34005", string.Empty, string.Empty);
    }

    void UpdateTroggleStats()
    {
        LEAGUE_STATE activityState = ChampionshipMgr.Instance.CurrentActivityState;
        // The race tab is chosen by default whenever the league state is neither NONE nor
        // ACTIVITY_END.
        bool isOpenActivity = 
            activityState != LEAGUE_STATE.NONE && 
            activityState != LEAGUE_STATE.ACTIVITY_END;
        if (isOpenActivity)
        {
            mNormalRankTgl.value = false;
            mRaceRankTgl.value = true;
        }
        else
        {
            mNormalRankTgl.value = true;
            mRaceRankTgl.value = false;
        }
        // The friend tab never starts selected.
        mFriendRankTgl.value = false;
        UpdateRankPanelStats();
    }

    void OnClickNormalRankTroggle(GameObject go)
    {
        UpdateRankPanelStats();
    }

    void OnClickRaceRankTroggle(GameObject go)
    {
        UpdateRankPanelStats();
    }

    void OnClickFriendRankTroggle(GameObject go)
    {
        UpdateRankPanelStats();
    }

    void UpdateRankPanelStats()
    {
        mRaceRankUI.gameObject.SetActive(mRaceRankTgl.value);
        mNormalRankUI.gameObject.SetActive(mNormalRankTgl.value);
        mFriendRankUI.gameObject.SetActive(mFriendRankTgl.value);
        DrawView();
    }

    public override void Open()
    {
        base.Open();
        UpdateTroggleStats();
        GarfieldDsTrack.CustomEventFlow("rank_func", "open_dialog", string.Empty, string.Empty);
    }

    public override void UpdateUI()
    {
    }

    void DrawView()
    {
        // Only one panel is opened, checked in the order normal, race, friend.
        if (mNormalRankTgl.value)
        {
            mNormalRankUI.OpenUI();
        }
        else if (mRaceRankTgl.value)
        {
            mRaceRankUI.OpenUI();
        }
        else if (mFriendRankTgl.value)
        {
            mFriendRankUI.OpenUI();
        }
    }

    public void OnClickCloseBtn()
    {
        // While the normal panel is active and showing its previous-season view, the close button
        // and Escape call OnShowCurrentOrPrevious(true) and keep the window open; only a later
        // press closes it.
        if (mNormalRankUI.gameObject.activeInHierarchy && mNormalRankUI.ShowingPreviousUI())
        {
            mNormalRankUI.OnShowCurrentOrPrevious(true);
            return;
        }
        Close();
    }
    public override void OnEscape()
    {
        OnClickCloseBtn();
    }
    /// <summary>
    /// Only pausing sends the tracking event; resuming sends nothing.
    /// </summary>
    public override void OnApplicationPauseHandle(bool pause)
    {
        if (pause)
        {
            GarfieldDsTrack.CustomEventFlow("rank_func", "36012",string.Empty,string.Empty);
        }
    }
}
