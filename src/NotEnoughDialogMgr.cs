/*
 * The spend prompt: a title, a question, the price and Buy / Cancel buttons. The callback gets true
 * for Buy and false for Cancel (or the back key), after the dialog has closed.
 */
using System;
using UnityEngine;

public class NotEnoughDialogMgr : BaseUI
{
    [SerializeField]
    private UILabel m_priceLabel;
    [SerializeField]
    private UILabel m_contentLabel;
    [SerializeField]
    private UILabel m_titleLabel;
    [SerializeField]
    private UILabel m_okLabel;
    [SerializeField]
    private UILabel m_cancelLabel;

    private Action<bool> m_callback;

    public void OpenDialog(string price, string content, string title, string okText, string cancelText, Action<bool> callback)
    {
        m_callback = callback;
        m_priceLabel.text = price;
        m_contentLabel.text = content;
        m_titleLabel.text = title;
        m_okLabel.text = okText;
        m_cancelLabel.text = cancelText;
        Open();
    }

    public void OnClickOK()
    {
        Answer(true);
    }

    public void OnClickCancel()
    {
        Answer(false);
    }

    public override void OnEscape()
    {
        Answer(false);
    }

    private void Answer(bool result)
    {
        Action<bool> callback = m_callback;
        m_callback = null;
        CloseAndNoOpenPreWind();
        if (callback != null)
        {
            callback(result);
        }
    }
}
