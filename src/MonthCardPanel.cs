/*
 * The month card window (UIPage.MonthCard): the card's state (the days left, or not bought), its
 * price and buy button, which goes to the store through UserServiceManager.PurchaseMonthCard, and
 * while the card runs the button that takes today's award (UserServiceManager.GetServiceAward),
 * m_dBuyMonthCardGetDiamondNum diamonds.
 */
using UnityEngine;

public class MonthCardPanel : BaseUI
{
    [SerializeField]
    private UILabel m_stateLabel;
    [SerializeField]
    private UILabel m_priceLabel;
    [SerializeField]
    private GameObject m_getBtn;

    public override void UpdateUI()
    {
        UserServiceManager service = UserServiceManager.Instance;
        if (service.HasActivatedUserService)
        {
            uint restTime = service.m_uiUserServiceEndTime - ServerTime.Instance.CurrentTimeStamp;
            m_stateLabel.text = string.Format("月卡剩余{0}天", restTime / 86400);
        }
        else
        {
            m_stateLabel.text = "未开通月卡";
        }
        m_priceLabel.text = string.Format(GameLocalization.GiftBtnTypeXXYuanDesc, service.MonthCardProductInfo.CostPrice);
        m_getBtn.SetActive(service.HasActivatedUserService && service.CanGetUserServicePrizeStatu);
    }

    public void OnClickBuy()
    {
        UserServiceManager.Instance.PurchaseMonthCard((success) => UpdateUI());
    }

    public void OnClickGet()
    {
        UserServiceManager.Instance.GetServiceAward(UserServiceType.MonthCard, (success) =>
        {
            if (success)
            {
                UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(12001, UserServiceManager.Instance.m_dBuyMonthCardGetDiamondNum.Value, FlowReason.DailyMonthCardPrize);
            }
            UpdateUI();
        });
    }

    public void OnClickClose()
    {
        Close();
    }
}
