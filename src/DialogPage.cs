/*
 * The prompt window: a title, a text and either one OK button or Yes and No buttons. The callback
 * gets true for OK or Yes and false for No, after the dialog has closed.
 */
using System;
using UnityEngine;

public class DialogPage : BaseUI
{
    [SerializeField]
    private UILabel m_titleLabel;
    [SerializeField]
    private UILabel m_contentLabel;
    [SerializeField]
    private GameObject m_okBtn;
    [SerializeField]
    private UILabel m_okLabel;
    [SerializeField]
    private GameObject m_yesBtn;
    [SerializeField]
    private UILabel m_yesLabel;
    [SerializeField]
    private GameObject m_noBtn;
    [SerializeField]
    private UILabel m_noLabel;

    /// <summary>
    /// The answer handler of the dialog now open; Answer clears it before calling it, so a repeated
    /// click calls it at most once.
    /// </summary>
    private Action<bool> m_callback;

    public void OpenOK(string content, string title, string okText, Action<bool> callback = null, DialogMood mood = DialogMood.Common)
    {
        Show(content, title, mood, callback);
        // The OK-only layout hides No, and OnEscape reads that state to pick its answer.
        m_okBtn.SetActive(true);
        m_yesBtn.SetActive(false);
        m_noBtn.SetActive(false);
        m_okLabel.text = okText;
    }

    public void OpenYesNo(string content, string title, string yesText, string noText, Action<bool> callback = null, DialogMood mood = DialogMood.Common)
    {
        Show(content, title, mood, callback);
        m_okBtn.SetActive(false);
        m_yesBtn.SetActive(true);
        m_noBtn.SetActive(true);
        m_yesLabel.text = yesText;
        m_noLabel.text = noText;
    }

    private void Show(string content, string title, DialogMood mood, Action<bool> callback)
    {
        m_callback = callback;
        m_contentLabel.text = content;
        m_titleLabel.text = title;
        Open();
    }

    public void OnClickOK()
    {
        Answer(true);
    }

    public void OnClickYes()
    {
        Answer(true);
    }

    public void OnClickNo()
    {
        Answer(false);
    }

    public override void OnEscape()
    {
        // Escape means No when the No button shows (a yes/no dialog) and OK when it is hidden, so
        // an OK-only dialog still answers true.
        Answer(!m_noBtn.activeSelf);
    }

    private void Answer(bool result)
    {
        // The handler is taken and the field cleared before closing, so a handler that opens this
        // dialog again keeps the callback it sets.
        Action<bool> callback = m_callback;
        m_callback = null;
        CloseAndNoOpenPreWind();
        // Called after the close, so the handler sees the dialog already shut; with no callback
        // the dialog only closes.
        if (callback != null)
        {
            callback(result);
        }
    }
}
