/*
 * Account centre panel that shows a status for phone binding, identity verification and WQQ
 * binding: either an already-done label or the label that starts the step, based on
 * WelfareDialog's checks. Open refreshes these labels once. Each click handler opens the matching
 * WelfareDialog state only when WelfareDialog.IsLogin is true. Otherwise it shows an OK dialog
 * telling the player to restart and log in with a network connection first.
 */
using UnityEngine;

public class UserCenterDialog : BaseUI
{
    public UILabel _labelTips;
    public UILabel _bindPhone;
    public UILabel _bindAuth;
    public UILabel _bindWQQ;
    public UILabel _labelAlreadyBindPhone;
    public UILabel _labelAlreadyBindWQQ;
    public UILabel _labelAlreadyAuth;

    public override void Open()
    {
        base.Open();
        Refresh();
    }

    public override void UpdateUI()
    {
    }

    public void onClickBindPhone()
    {
        // Without a login the bind flow is never opened; the player only gets the notice dialog.
        if (WelfareDialog.IsLogin)
        {
            WelfareDialog.Instance.OpenState("绑定手机", eWelfareStateType.BindPhone, eWelfareOpenType.UserCenter);
        }
        else
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("有网状态下重启登录以后才能绑定手机！", "提示", "确定",null, DialogMood.Common);
        }
    }

    public void onClickAuth()
    {
        if (WelfareDialog.IsLogin)
        {
            WelfareDialog.Instance.OpenState("实名认证", eWelfareStateType.Auth, eWelfareOpenType.UserCenter);
        }
        else
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("有网状态下重启登录以后才能实名认证！", "提示", "确定", null, DialogMood.Common);
        }
    }

    public void onClickBindWQQ()
    {
        if (WelfareDialog.IsLogin)
        {
            WelfareDialog.Instance.OpenState("绑定微信/QQ", eWelfareStateType.BindWQQ, eWelfareOpenType.UserCenter);
        }
        else
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("有网状态下重启登录以后才能绑定微信或者QQ！", "提示", "确定",null, DialogMood.Common);
        }
    }

    public void onClickClose()
    {
        this.Close();
    }

    public void onClickChangeID()
    {

    }

    /// <summary>
    /// Reads the three status checks again on every call, so the panel changes only when Refresh
    /// runs again after a step completes; Open calls it just once.
    /// </summary>
    public void Refresh()
    {
        bool flag = WelfareDialog.IsBindPhone();
  
        if (flag)
        {
            // The number shown comes from the "bind_phone_flag" PlayerPrefs entry, not from
            // IsBindPhone itself.
            this._labelTips.text = "当前绑定手机：" + PlayerPrefs.GetString("bind_phone_flag");
            // In each of the three pairs exactly one of the done label and the action label stays
            // active.
            this._labelAlreadyBindPhone.gameObject.SetActive(true);
            this._bindPhone.gameObject.SetActive(false);
        }
        else
        {
            this._labelTips.text = "温馨提示：尚未绑定手机";
            this._labelAlreadyBindPhone.gameObject.SetActive(false);
            this._bindPhone.gameObject.SetActive(true);
        }
        flag = WelfareDialog.IsAuth();
        if (flag)
        {
            this._labelAlreadyAuth.gameObject.SetActive(true);
            this._bindAuth.gameObject.SetActive(false);
        }
        else
        {
            this._labelAlreadyAuth.gameObject.SetActive(false);
            this._bindAuth.gameObject.SetActive(true);
        }
        flag = WelfareDialog.IsBindWQQ();
        if (flag)
        {
            this._labelAlreadyBindWQQ.gameObject.SetActive(true);
            this._bindWQQ.gameObject.SetActive(false);
        }
        else
        {
            this._labelAlreadyBindWQQ.gameObject.SetActive(false);
            this._bindWQQ.gameObject.SetActive(true);
        }
    }
}
