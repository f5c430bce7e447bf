/*
 * The window of a gift offer (the UIPage that a served gift's GiftCss names; the gift windows differ
 * only in content): the gift's name, message, contents and price. Buying goes to the store for the
 * gift's product (ConfigGift.ProductId holds its CostID); when paid, the items are granted and the
 * purchase counted. GiftUIMgr hands on the caller's close and buy callbacks.
 */
using System;
using UnityEngine;

public class GiftDialog : BaseUI
{
    [SerializeField]
    private UILabel m_nameLabel;
    [SerializeField]
    private UILabel m_msgLabel;
    [SerializeField]
    private UILabel m_contentLabel;
    [SerializeField]
    private UILabel m_priceLabel;

    private ConfigGift m_kGift;
    private ConfigProductInfo m_kProductInfo;
    private Action m_kCloseCallBack;
    private Action<bool> m_kBuyCallBack;

    public void OpenGift(ConfigGift gift, Action closeCallBack, Action<bool> buyCallBack)
    {
        m_kGift = gift;
        int productId;
        int.TryParse(gift.ProductId, out productId);
        m_kProductInfo = ConfigProductInfo.GetByKey(productId);
        m_kCloseCallBack = closeCallBack;
        m_kBuyCallBack = buyCallBack;
        Open();
    }

    public override void UpdateUI()
    {
        ConfigReward reward = ConfigReward.GetByKey(m_kProductInfo.RewardID);
        m_nameLabel.text = m_kGift.GiftName;
        m_msgLabel.text = m_kGift.GiftMsg;
        m_contentLabel.text = reward == null ? string.Empty : reward.content;
        m_priceLabel.text = string.Format(GameLocalization.GiftBtnTypeXXYuanDesc, m_kProductInfo.CostPrice);
    }

    public void OnClickBuy()
    {
        ConfigProductInfo productInfo = m_kProductInfo;
        Action<bool> buyCallBack = m_kBuyCallBack;
        ThirdPaymentMgr.PurchaseProduct(productInfo, (success) =>
        {
            if (success)
            {
                GarfieldDsTrack.MoneyFlow(0, -Mathf.CeilToInt(productInfo.CostPrice), FlowReason.RMBBuy, 13001);
                PlayerItemManager.AddItemsByProductInfo(productInfo, FlowReason.RMBBuy, true);
                ShopMgr.ShopData.RecordProductIDPurchase(productInfo.CostID);
                GDM.SaveGameData();
                CloseAndNoOpenPreWind();
                UIMgr.Instance.MainPage.UpdateGiftPos();
            }
            if (buyCallBack != null)
            {
                buyCallBack(success);
            }
        });
    }

    public void OnClickClose()
    {
        Close();
        if (m_kCloseCallBack != null)
        {
            m_kCloseCallBack();
        }
    }
}
