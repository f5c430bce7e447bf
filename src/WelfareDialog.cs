/*
 * The account welfare window: binding a phone, real-name authentication and binding WeChat/QQ.
 * OpenState shows one step; its buttons call the SDK's Java side (the names AndroidCall holds),
 * the SDK reports each step's result back through SkyNetSDKController, and a step done is kept in
 * PlayerPrefs ("bind_phone_flag" holds the bound phone number) and told to the player.
 * The steps need a signed-in account (IsLogin).
 */
using UnityEngine;

public class WelfareDialog : BaseUI
{
    private const string BIND_PHONE_KEY = "bind_phone_flag";
    private const string AUTH_KEY = "auth_flag";
    private const string BIND_WQQ_KEY = "bind_wqq_flag";

    /// <summary>
    /// The window, created on first use.
    /// </summary>
    public static WelfareDialog Instance
    {
        get { return UIMgr.Get<WelfareDialog>(UIPage.WelfareDialog); }
    }

    [SerializeField]
    private UILabel m_titleLabel;
    /// <summary>
    /// One panel per eWelfareStateType, in the enum's order.
    /// </summary>
    [SerializeField]
    private GameObject[] m_statePanels;
    [SerializeField]
    private UIInput m_phoneInput;
    [SerializeField]
    private UIInput m_codeInput;
    [SerializeField]
    private UIInput m_nameInput;
    [SerializeField]
    private UIInput m_idCardInput;

    private eWelfareOpenType m_openType;

    public static bool IsLogin
    {
        get { return UserInfoManager.s_Instance != null && UserInfoManager.s_Instance.IsLogin; }
    }

    public static bool IsBindPhone()
    {
        return PlayerPrefs.HasKey(BIND_PHONE_KEY);
    }

    public static bool IsAuth()
    {
        return PlayerPrefs.HasKey(AUTH_KEY);
    }

    public static bool IsBindWQQ()
    {
        return PlayerPrefs.HasKey(BIND_WQQ_KEY);
    }

    public void OpenState(string title, eWelfareStateType state, eWelfareOpenType openType)
    {
        m_openType = openType;
        m_titleLabel.text = title;
        for (int i = 0; i < m_statePanels.Length; i++)
        {
            m_statePanels[i].SetActive(i == (int)state);
        }
        Open();
    }

    public void OnClickGetCode()
    {
        AndroidCall.CallAndroid(AndroidCall.JAVA_CLASS_UNITY, AndroidCall.JAVA_CLASS_UNITY_GETCODE, m_phoneInput.value);
    }

    public void OnClickBindPhone()
    {
        AndroidCall.CallAndroid(AndroidCall.JAVA_CLASS_UNITY, AndroidCall.JAVA_CLASS_UNITY_BINDPHONE, m_phoneInput.value, m_codeInput.value);
    }

    public void OnClickAuth()
    {
        AndroidCall.CallAndroid(AndroidCall.JAVA_CLASS_UNITY, AndroidCall.JAVA_CLASS_UNITY_AUTH, m_nameInput.value, m_idCardInput.value);
    }

    public void OnClickBindWQQ()
    {
        AndroidCall.CallAndroid(AndroidCall.JAVA_CLASS_UNITY, AndroidCall.JAVA_CLASS_UNITY_BINDWQQ);
    }

    public void OnClickClose()
    {
        CloseAndNoOpenPreWind();
    }

    public void onBindResult(bool success)
    {
        SaveResult(BIND_PHONE_KEY, success, "绑定手机", m_phoneInput.value);
    }

    public void onAuthResult(bool success)
    {
        SaveResult(AUTH_KEY, success, "实名认证");
    }

    public void onBindWQQResult(bool success)
    {
        SaveResult(BIND_WQQ_KEY, success, "绑定微信/QQ");
    }

    private void SaveResult(string key, bool success, string action, string value = "")
    {
        if (success)
        {
            PlayerPrefs.SetString(key, value);
            PlayerPrefs.Save();
        }
        UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK(action + (success ? "成功！" : "失败！"), "提示", "确定");
        if (m_openType == eWelfareOpenType.UserCenter && UIMgr.IsPageActive(UIPage.UserCenter))
        {
            UIMgr.Get<UserCenterDialog>(UIPage.UserCenter).Refresh();
        }
    }
}
