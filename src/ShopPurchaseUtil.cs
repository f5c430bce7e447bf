/*
 * Buying a shop item (ConfigShop row) with money, and the day numbers the privileges use. The items
 * are granted only after the store reports the purchase as paid (ThirdPaymentMgr's success answer);
 * a refused or failed payment grants nothing.
 */
using System;
using UnityEngine;

public class ShopPurchaseUtil
{
    /// <summary>
    /// Today plus addDays as the number yyyyMMdd (local date), the form of the privilege dates in
    /// GameData.
    /// </summary>
    public static int GetTime(int addDays = 0)
    {
        DateTime day = DateTime.Now.Date.AddDays(addDays);
        return day.Year * 10000 + day.Month * 100 + day.Day;
    }

    /// <summary>
    /// Buys the shop item goodsId through the store. On success the product's items are granted
    /// (with the reward dialog when showGetDialog), the purchase is counted for its limit and the
    /// save is written; callBack then gets the result.
    /// </summary>
    public static void PurchaseShopItem(int goodsId, Action<bool> callBack, bool showGetDialog, FlowReason reason, int paymentId = ThirdPaymentMgr.DEFAULT_PAYMENT_ID, int discount = 100, bool bThirdPay = false)
    {
        ConfigShop shopItem = ConfigShop.GetByKey(goodsId);
        ConfigProductInfo productInfo = shopItem == null ? null : ConfigProductInfo.GetByKey(shopItem.CodeIndex);
        if (productInfo == null)
        {
            GlobalConfig.MyDebugLog("ShopPurchaseUtil: no product for shop id " + goodsId, Log_Type.Error);
            if (callBack != null)
            {
                callBack(false);
            }
            return;
        }

        if (ShopMgr.ShopData.IsPurchaseRestricted(goodsId, GameEnum.PrivilegeIDType.Goods))
        {
            if (callBack != null)
            {
                callBack(false);
            }
            return;
        }

        ThirdPaymentMgr.PurchaseProduct(productInfo, (success) =>
        {
            if (success)
            {
                GarfieldDsTrack.MoneyFlow(0, -Mathf.CeilToInt(productInfo.CostPrice), reason, 13001);
                PlayerItemManager.AddItemsByProductInfo(productInfo, reason, showGetDialog);
                ShopMgr.ShopData.RecordProductIDPurchase(productInfo.CostID);
                GDM.SaveGameData();
            }

            if (callBack != null)
            {
                callBack(success);
            }
        }, paymentId, discount, bThirdPay);
    }
}
