/*
 * Shows one payment option's header row: a title, a discount badge and a rotating shrink arrow.
 * OpenMe stores the payment id and callback, and OnClick reports that id back, so OpenMe must run
 * before OnClick does anything.
 */
using System;
using UnityEngine;

public class PaymentTopBar : MonoBehaviour
{
    [SerializeField]
    private UILabel mPaymentTitle;
    [SerializeField]
    private UILabel mDiscountLabel;

    Action<int> m_kOnClickAct;
    private int m_iPaymentId;

    [SerializeField]
    private UISprite mShrink;

    [SerializeField]
    private GameObject mDiscountObj;

    public void OpenMe(int paymentId, String paymentTitle, int discount,bool Shrink, Action<int> onClick = null)
    {
        m_iPaymentId = paymentId;

        NGUITools.SetActive(gameObject, true);

        mPaymentTitle.text = paymentTitle;
        // Multiples of ten drop the trailing zero, so 80 shows as 8折 while 85 stays 85折.
        mDiscountLabel.text = discount % 10 != 0 ? discount + "折" : discount / 10 + "折";
        m_kOnClickAct = onClick;

        // The discount badge is shown only below 100.
        NGUITools.SetActive(mDiscountObj,discount < 100);
        // The arrow is turned 90 degrees when not shrunk and left unrotated when shrunk.
        mShrink.transform.localRotation = !Shrink ? Quaternion.Euler(0, 0, 90) : Quaternion.identity;
        
    }

    public void CloseMe()
    {
        NGUITools.SetActive(this.gameObject, false);
    }

    public void OnClick()
    {
        if (m_kOnClickAct != null)
        {
            m_kOnClickAct(m_iPaymentId);
        }
    }
}
