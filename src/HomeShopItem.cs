/*
 * Shows one home shop entry and buys it. Setup takes the entry config, fills the icon, owned
 * count, price, name and description, and keeps the entry for the buy button. Buying deducts the
 * price item through PlayerItemManager. When the callback reports success, it grants one unit
 * through HomeItemMgr and refreshes the owned count.
 */
using UnityEngine;

public class HomeShopItem : MonoBehaviour, IUtilityItem
{
    [SerializeField]
    private UISprite m_itemIcon;
    [SerializeField]
    private UILabel m_hasNumLabel;
    [SerializeField]
    private UILabel m_itemNameLabel;
    [SerializeField]
    private UILabel m_itemDescLabel;
    [SerializeField]
    private UISprite m_priceIcon;
    [SerializeField]
    private UILabel m_priceLabel;
    [SerializeField]
    private GameObject m_buyBtn;

    private ConfigHomeItem m_homeItemInfo;

    private void Awake()
    {
        UIEventListener.Get(this.m_buyBtn).onClick = this.BuyHandler;
    }

    #region IUtilityItem implementation

    public  void Setup<D>(D data)
    {
        gameObject.SetActive(true);

        // A data argument of another type leaves the entry null, so the labels keep their earlier
        // text and the buy button does nothing.
        this.m_homeItemInfo = data as ConfigHomeItem;
        if (null != this.m_homeItemInfo)
        {
            UpdateItemNum();
            AtlasManager.s_Instance.SetNewItemIconById(this.m_homeItemInfo.ItemId, this.m_itemIcon);
            // 如果图标太大  最大100
            if (m_itemIcon.width > 100)
            {
                int width = m_itemIcon.width;
                m_itemIcon.width = 100;
                // Height is scaled by the same ratio to keep the aspect, so a 200 by 150 icon
                // becomes 100 by 75.
                m_itemIcon.height = (int)(m_itemIcon.height * 100 * 1f / width);
            }
            AtlasManager.s_Instance.SetNewItemIconById(this.m_homeItemInfo.PriceId, this.m_priceIcon,false);

            this.m_priceLabel.text = "" + m_homeItemInfo.Price;

            ConfigItem info = ConfigItem.GetByKey(m_homeItemInfo.ItemId);
            if (null != info)
            {
                this.m_itemNameLabel.text = info.ItemName;
                this.m_itemDescLabel.text = info.ItemDes;
            }
        }
    }

    private void UpdateItemNum()
    {
        if (null != this.m_homeItemInfo)
        {
            this.m_hasNumLabel.text = "" + PlayerItemManager.getItemNumById(this.m_homeItemInfo.ItemId);
        }
    }

    public void CloseSelf()
    {

    }
    #endregion

    private void BuyHandler(GameObject go)
    {
        if (null == this.m_homeItemInfo)
        {
            return;
        }
        PlayerItemManager.MinusItem(this.m_homeItemInfo.PriceId, this.m_homeItemInfo.Price, true, true, FlowReason.HomeShop, (succeed) =>
        {
            if (succeed)
            {
                // The grant and the count refresh happen only in the success callback, so a failed
                // payment changes nothing here.
                HomeItemMgr.instance.AddItem(this.m_homeItemInfo.ItemId, 1, FlowReason.HomeShop);
                UpdateItemNum();
            }
        },COMMERCIAL_BUY_SCENE.Home_Shop_Not_Enouth);
    }
}
