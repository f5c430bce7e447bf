/*
 * The sign-in window. Opening it starts the SDK's sign-in; the account the SDK reports becomes the
 * player's uid and the game server login runs. When the game server answers, the window closes.
 * When the sign-in or the server fails, the window says so and its button tries again.
 */
using UnityEngine;

public class LoginDialog : BaseUI
{
    [SerializeField]
    private UILabel m_tipsLabel;
    [SerializeField]
    private GameObject m_retryBtn;

    void Awake()
    {
        SkyNetSDKController.OnLoginSuccessEvent += OnSDKLoginSuccess;
        SkyNetSDKController.OnLoginFailureEvent += OnSDKLoginFailure;
    }

    void OnDestroy()
    {
        SkyNetSDKController.OnLoginSuccessEvent -= OnSDKLoginSuccess;
        SkyNetSDKController.OnLoginFailureEvent -= OnSDKLoginFailure;
    }

    public override void Open()
    {
        base.Open();
        Login();
    }

    public void Login()
    {
        m_tipsLabel.text = "正在登录...";
        m_retryBtn.SetActive(false);
        HSDKManager.Login(null);
    }

    public void OnClickRetry()
    {
        Login();
    }

    private void OnSDKLoginSuccess(string uid)
    {
        UserInfoManager userInfo = UserInfoManager.s_Instance;
        userInfo.UserUID = uid;
        userInfo.OnLoginSuccessGameServer = OnGameServerLoginSuccess;
        userInfo.OnLoginFailGameServer = OnGameServerLoginFail;
        userInfo.LoginUser();
    }

    private void OnSDKLoginFailure(string msg)
    {
        ShowFailure("登录失败，请重试");
    }

    private void OnGameServerLoginSuccess()
    {
        CloseAndNoOpenPreWind();
    }

    private void OnGameServerLoginFail()
    {
        ShowFailure("无法连接服务器，请检查网络后重试");
    }

    private void ShowFailure(string tips)
    {
        m_tipsLabel.text = tips;
        m_retryBtn.SetActive(true);
    }
}
