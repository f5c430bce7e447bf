/*
 * Shows one home shop room entry and buys it. The entry is laid out as a medicine card or a food
 * plate, and it is bought either with the price item or by watching a video ad. SetShowView turns
 * the ad path on, and IsShowView drops that path once ADShowManager reports the item as full.
 * RefreshView swaps the price display to match. A successful purchase grants one unit and notifies
 * a HomeShopRoomUI found two levels up the hierarchy.
 */
using System;
using UnityEngine;

public class HomeShopRoomItem : MonoBehaviour, IUtilityItem
{
    [SerializeField]
    private UISprite m_itemIcon;
    [SerializeField]
    private UISprite m_priceIcon;
    [SerializeField]
    private UILabel m_priceLabel;
    [SerializeField]
    private GameObject m_buyBtn;
    [SerializeField]
    private GameObject m_plane;
    [SerializeField]
    private GameObject m_foodPos;
    [SerializeField]
    private GameObject m_medicinePos;

    [SerializeField]
    private GameObject m_medicinePanel;
    [SerializeField]
    private UILabel m_nameLabel;
    [SerializeField]
    private UILabel m_descLabel;

    public GameObject _priceView;

    ConfigHomeItem m_homeItemInfo;
    public UISprite ItemIcon
    {
        get   {
            return m_itemIcon;
        }
    }
    public ConfigHomeItem HomeItemInfo
    {
        get
        {
            return m_homeItemInfo;
        }
    }
    private void Awake()
    { 
		UIEventListener.Get(this.m_buyBtn).onClick = this.BuyHandler;
    }

    #region IUtilityItem implementation

    public void Setup<D>(D data)
    {
        gameObject.SetActive(true);

        this.m_homeItemInfo = data as ConfigHomeItem;
        if (null != this.m_homeItemInfo)
        {            
            AtlasManager.s_Instance.SetNewItemIconById(this.m_homeItemInfo.ItemId, this.m_itemIcon);
            AtlasManager.s_Instance.SetNewItemIconById(this.m_homeItemInfo.PriceId, this.m_priceIcon,false);
            this.m_priceLabel.text = "" + m_homeItemInfo.Price;
            BoxCollider btnCollider = m_buyBtn.GetComponent<BoxCollider>();

            // Medicine entries show the name and description panel and get a larger buy hit area
            // shifted left and up. Every other type shows the plane and gets a smaller hit area
            // near the centre.
            if (m_homeItemInfo.Type == (int)HOME_ITEM_TYPE.MEDICINE)
            {
                m_medicinePanel.SetActive(true);
                m_plane.SetActive(false);
                this.m_itemIcon.transform.localPosition = m_medicinePos.transform.localPosition;
                ConfigItem info = ConfigItem.GetByKey(m_homeItemInfo.ItemId);
                if (null != info)
                {
                    this.m_nameLabel.text = info.ItemName;
                    this.m_descLabel.text = info.ItemDes;
                }
                btnCollider.center = new Vector3(-25, 15, 0);
                btnCollider.size = new Vector3(250, 250, 0); 
            }
            else
            {
                m_medicinePanel.SetActive(false);
                m_plane.SetActive(true);
                this.m_itemIcon.transform.localPosition = m_foodPos.transform.localPosition;
                btnCollider.center = new Vector3(0, -5, 0);
                btnCollider.size = new Vector3(120, 120, 0); 
            }
        }
        // Runs after every Setup, so a reused item's price display matches the current ad flag.
        RefreshView();
    }

    /// <summary>
    /// Fills the icons and the price only, leaving the layout, the ad state and the buy collider
    /// untouched. The entry's fields are read directly, so a null argument cannot be passed here.
    /// </summary>
    public void Init(ConfigHomeItem homeItemInfo)
    {
        m_homeItemInfo = homeItemInfo;
        AtlasManager.s_Instance.SetNewItemIconById(this.m_homeItemInfo.ItemId, this.m_itemIcon);
        AtlasManager.s_Instance.SetNewItemIconById(this.m_homeItemInfo.PriceId, this.m_priceIcon, false);
        this.m_priceLabel.text = "" + m_homeItemInfo.Price;
        
    }
	private void BuyHandler(GameObject go)
    {
        if (null == this.m_homeItemInfo)
        {
            return;
        }

        // The ad path is chosen only while the ad flag is set and the item is not yet full;
        // otherwise payment goes through DoReadyBuy.
        if (IsShowView())
        {
            SingletonOnAwake<ADShowManager>.Instance.ShowVideoAd(onViewResult, ADShowManager.ViewPotionStore);
        }
        else
        {
            DoReadyBuy();
        }


    }

    /// <summary>
    /// 点击购买时 这里判断并支付
    /// </summary>
    private void DoReadyBuy()
    {
        PlayerItemManager.MinusItem(this.m_homeItemInfo.PriceId, this.m_homeItemInfo.Price, true, true, FlowReason.HomeShop, (succeed) =>
        {
            if (succeed)
            {
                DoBuyResult();
            }
        },COMMERCIAL_BUY_SCENE.Home_Shop_Not_Enouth);
        // The confirm sound plays whether or not the payment succeeds.
        AudioManager.Instance.PlayGameEffectsMusic(Sound.For_UI_Btn_Confirm);
    }

    private void DoBuyResult()
    {
        HomeItemMgr.instance.AddItem(this.m_homeItemInfo.ItemId, 1, FlowReason.HomeShop);
        // The owning room UI is looked up on the grandparent transform. If it is absent, the item
        // is still granted but no UI is told.
        HomeShopRoomUI ui = transform.parent.parent.GetComponent<HomeShopRoomUI>();
        if(ui != null)
        {
            ui.BuyItemSucceed(this);
        }
    }

    private void onViewResult(bool result)
    {
        if (result)
        {
            DoBuyResult();
            // After an ad-paid purchase, the watch is counted for this item and the view is
            // refreshed. Once the item becomes full, this can switch the entry back to its normal
            // price.
            SingletonOnAwake<ADShowManager>.Instance.DoneOnePotionStore(m_homeItemInfo.ItemId);
            RefreshView();
        }
    }
    #endregion

    public void CloseSelf()
    {

    }

    public void SetShowView(bool show)
    {
        _isShowView = show;
        RefreshView();
    }

    private bool _isShowView;

    private bool IsShowView()
    {
        return _isShowView && !SingletonOnAwake<ADShowManager>.Instance.GetIsFullPotionStore(m_homeItemInfo.ItemId);
    }

    /// <summary>
    /// Ad mode hides the price icon and label and shows the ad price view; otherwise the reverse.
    /// </summary>
    private void RefreshView()
    {
        if(IsShowView())
        {
            _priceView.SetActive(true);
            m_priceIcon.gameObject.SetActive(false);
            m_priceLabel.gameObject.SetActive(false);
        }
        else
        {
            _priceView.SetActive(false);
            m_priceIcon.gameObject.SetActive(true);
            m_priceLabel.gameObject.SetActive(true);
        }
    }
}
