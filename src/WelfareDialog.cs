/*
 * The account welfare window: binding a phone, real-name authentication and binding WeChat/QQ,
 * each of which the SDK reports back through SkyNetSDKController. A result is kept in PlayerPrefs
 * and told to the player.
 */
using UnityEngine;

public class WelfareDialog : BaseUI
{
    private const string BIND_PHONE_KEY = "WelfareBindPhone";
    private const string AUTH_KEY = "WelfareAuth";
    private const string BIND_WQQ_KEY = "WelfareBindWQQ";

    public static WelfareDialog Instance;

    void Awake()
    {
        Instance = this;
    }

    public void onBindResult(bool success)
    {
        SaveResult(BIND_PHONE_KEY, success, "绑定手机");
    }

    public void onAuthResult(bool success)
    {
        SaveResult(AUTH_KEY, success, "实名认证");
    }

    public void onBindWQQResult(bool success)
    {
        SaveResult(BIND_WQQ_KEY, success, "绑定微信/QQ");
    }

    private void SaveResult(string key, bool success, string action)
    {
        if (success)
        {
            PlayerPrefs.SetInt(key, 1);
            PlayerPrefs.Save();
        }
        UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK(action + (success ? "成功！" : "失败！"), "提示", "确定");
    }
}
