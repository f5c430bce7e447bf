/*
 * The redeem-code panel: the player types a code and confirms; the code goes to the server
 * ("common/cdkey" through EmailNetwork), whose answer opens the gain dialog or the error message.
 */
using UnityEngine;

public class CDKeyDialog : MonoBehaviour
{
    [SerializeField]
    UIInput mInput;

    public void Open()
    {
        mInput.value = string.Empty;
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void OnClickSure()
    {
        string code = mInput.value == null ? string.Empty : mInput.value.Trim();
        if (string.IsNullOrEmpty(code))
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("输入不能为空！", "提示", "确定", null, DialogMood.Common);
            return;
        }
        EmailNetwork.s_Instance.RequestCDKeyAward(code);
    }

    public void OnSubmit()
    {
        OnClickSure();
    }

    public void OnClickClose()
    {
        Close();
    }
}
