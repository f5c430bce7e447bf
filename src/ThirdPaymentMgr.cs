/*
 * Starts a store purchase of one product through the SDK (SkyNet) and reports its outcome. The
 * answer comes back from the SDK's Java side through SkyNetSDKController's PurchaseSuccessEvent /
 * PurchaseFailedEvent for that product id; only the success event makes the callback say true.
 * When the purchase cannot be started (no product, SDK not ready) the callback gets
 * false at once, because the SDK would drop the request and never answer. One purchase is pending
 * at a time: starting another one ends the earlier one as failed.
 */
using System;
using UnityEngine;

public class ThirdPaymentMgr
{
    /// <summary>
    /// The SDK's default payment (no payment-type choice).
    /// </summary>
    public const int DEFAULT_PAYMENT_ID = 100001;

    /// <summary>
    /// Whether the server config left no shop data (ServerConfigMgr records it).
    /// </summary>
    public static bool m_isConfigShopNull;

    private static ConfigProductInfo s_kPendingProduct;
    private static Action<bool> s_kPendingCallBack;
    private static bool s_bListening;

    /// <summary>
    /// paymentId and discount say which payment channel and price rate the shop offered;
    /// bThirdPay asks for that channel (payment type paymentId) instead of the default payment.
    /// </summary>
    public static void PurchaseProduct(ConfigProductInfo productInfo, Action<bool> callBack, int paymentId = DEFAULT_PAYMENT_ID, int discount = 100, bool bThirdPay = false)
    {
        if (productInfo == null || string.IsNullOrEmpty(productInfo.ProductId))
        {
            GlobalConfig.MyDebugLog("ThirdPaymentMgr: no product to purchase", Log_Type.Error);
            Answer(callBack, false);
            return;
        }

        if (!SkyNet.IsEnabled())
        {
            GlobalConfig.MyDebugLog("ThirdPaymentMgr: SDK not ready, purchase failed : " + productInfo.ProductId, Log_Type.Error);
            Answer(callBack, false);
            return;
        }

        // An earlier purchase that never got its answer ends as failed.
        if (s_kPendingCallBack != null)
        {
            Finish(false);
        }

        Listen();
        s_kPendingProduct = productInfo;
        s_kPendingCallBack = callBack;

        if (bThirdPay && paymentId != DEFAULT_PAYMENT_ID)
        {
            SkyNet.PurchaseProduct(paymentId, productInfo.ProductId, discount.ToString());
        }
        else
        {
            SkyNet.PurchaseProduct(productInfo.ProductId);
        }
    }

    private static void Listen()
    {
        if (s_bListening)
        {
            return;
        }
        SkyNetSDKController.PurchaseSuccessEvent += OnPurchaseSuccess;
        SkyNetSDKController.PurchaseFailedEvent += OnPurchaseFailed;
        s_bListening = true;
    }

    private static void OnPurchaseSuccess(string productId)
    {
        if (IsPending(productId))
        {
            Finish(true);
        }
    }

    private static void OnPurchaseFailed(string productId)
    {
        if (IsPending(productId))
        {
            Finish(false);
        }
    }

    private static bool IsPending(string productId)
    {
        return s_kPendingProduct != null && s_kPendingProduct.ProductId == productId;
    }

    private static void Finish(bool success)
    {
        Action<bool> callBack = s_kPendingCallBack;
        s_kPendingCallBack = null;
        s_kPendingProduct = null;
        Answer(callBack, success);
    }

    private static void Answer(Action<bool> callBack, bool success)
    {
        if (callBack != null)
        {
            callBack(success);
        }
    }
}
