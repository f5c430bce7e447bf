using System;

/// <summary>
/// Switch ids are explicit; 5 is skipped, so new switches must not assume a dense range.
/// </summary>
public enum SwitchType
{
    ThrdPayment = 1,//第三方支付
    Rank = 2,//排行榜开关

    /// <summary>
    /// CDKey and IOS_AD have no notes; their ids stay fixed.
    /// </summary>
    CDKey = 3,
    IOS_AD = 4,
    TelecomeConfirmOff = 6,//移动确认界面
    GiftTelecomeConfirmOff = 7,//礼包
    Bug2OK = 8,//bug界面跳转ok
    KeFuCall = 9,//客服电话
    BBS_Toggle = 10,
    SecondPay = 11,//双重确认

    Welfare = 12,//服务器福利

    CustomPay = 13,//定制POP

    QuestionnaireSurvey = 14,//调查问卷开关

    SceneTheme = 15,//场景主题

    Pet = 16,//宠物

    Version = 17,//版本控制

    Announcement = 18, //公告界面
}
