/*
 * Offers a package (a shop item bought with money) from the pushes and events: the player confirms
 * the price when PushGiftManager asks for it, then the package is bought through
 * ShopPurchaseUtil. The callback gets true only when the store reported the purchase as paid;
 * declining, a missing or restricted package and a failed payment all give false. source says
 * which push or event offered it.
 */
using System;

public class PackageInterface
{
    public static void OpenByElfId(int elfId, Action<bool> callBack, CLICK_SOURCE source)
    {
        int shopId = ShopMgr.GetShopIdByElfId(elfId);
        if (shopId <= 0)
        {
            GlobalConfig.MyDebugLog("PackageInterface: no package for elf " + elfId, Log_Type.Error);
            Answer(callBack, false);
            return;
        }
        OpenByShopId(shopId, callBack, source);
    }

    public static void OpenByShopId(int shopId, Action<bool> callBack, CLICK_SOURCE source)
    {
        ConfigShop shopItem = ConfigShop.GetByKey(shopId);
        ConfigProductInfo productInfo = shopItem == null ? null : ConfigProductInfo.GetByKey(shopItem.CodeIndex);
        if (productInfo == null || ShopMgr.ShopData.IsPurchaseRestricted(shopId, GameEnum.PrivilegeIDType.Goods))
        {
            GlobalConfig.MyDebugLog("PackageInterface: package " + shopId + " cannot be bought", Log_Type.Error);
            Answer(callBack, false);
            return;
        }

        FlowReason reason = ShopMgr.GetElfIdByShopId(shopId) > 0
            ? FlowReason.BuyElfFromPushCharacterPackage
            : FlowReason.BuyFromPushNormalPackage;

        Action<bool> confirmCallBack = (ok) =>
        {
            if (!ok)
            {
                Answer(callBack, false);
                return;
            }
            ShopPurchaseUtil.PurchaseShopItem(shopId, callBack, true, reason);
        };

        if (PushGiftManager.Instance.ShouldShowConfirmDialogByProductId(productInfo.CostID))
        {
            UIMgr.Get<NotEnoughDialogMgr>(UIPage.NotEnoughDialogPage).OpenDialog(
                productInfo.CostPrice.ToString(),
                "购买" + productInfo.CostName + "?",
                "消费提示",
                "购买",
                "取消",
                confirmCallBack);
        }
        else
        {
            confirmCallBack(true);
        }
    }

    private static void Answer(Action<bool> callBack, bool result)
    {
        if (callBack != null)
        {
            callBack(result);
        }
    }
}
