/// <summary>
/// Values are the channel's pay method codes, not a dense range; new entries need explicit numbers.
/// </summary>
public enum SDKPayType
{

    SMS = 0,
    Alipay = 31,//支付宝
    WeChatpay = 79,//微信
    VIVO = 61,//VIVO
}
