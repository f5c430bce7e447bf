/*
 * The shop window: a tab per goods kind (beans, diamonds, items, super gifts) and the rows
 * (ShopItemUI) of the tab's goods that ShopData lists for the default payment. UpdataShopUI rebuilds
 * the rows of the current tab, reusing the rows made before; buying happens in the rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShopUI : BaseUI
{
    [SerializeField]
    private UIGrid mGrid;
    [SerializeField]
    private ShopItemUI mItemPrefab;

    private eShopDataState m_eState = eShopDataState.eShopDataState_Bean;
    private readonly List<ShopItemUI> m_kRows = new List<ShopItemUI>();

    public override void UpdateUI()
    {
        UpdataShopUI();
    }

    public void OnClickOpenBean()
    {
        OpenTab(eShopDataState.eShopDataState_Bean);
    }

    public void OnClickOpenDiamond()
    {
        OpenTab(eShopDataState.eShopDataState_Diamond);
    }

    public void OnClickOpenItem()
    {
        OpenTab(eShopDataState.eShopDataState_Item);
    }

    public void OnClickOpenSuperGift()
    {
        OpenTab(eShopDataState.eShopDataState_SuperGift);
    }

    public void OnClickClose()
    {
        Close();
    }

    private void OpenTab(eShopDataState state)
    {
        m_eState = state;
        UpdataShopUI();
    }

    public void UpdataShopUI()
    {
        List<ConfigShop> goods = ShopMgr.ShopData.GetShopItemDataToShow(m_eState, ThirdPaymentMgr.DEFAULT_PAYMENT_ID);
        for (int i = 0; i < goods.Count; i++)
        {
            if (i >= m_kRows.Count)
            {
                GameObject go = NGUITools.AddChild(mGrid.gameObject, mItemPrefab.gameObject);
                m_kRows.Add(go.GetComponent<ShopItemUI>());
            }
            // Each row is named after its goods, so that a row can be found by its id.
            m_kRows[i].name = "Item" + goods[i].GoodsId;
            m_kRows[i].OpenMe(goods[i], ThirdPaymentMgr.DEFAULT_PAYMENT_ID, 100);
        }
        for (int i = goods.Count; i < m_kRows.Count; i++)
        {
            m_kRows[i].CloseMe();
        }
        mGrid.Reposition();
    }
}
