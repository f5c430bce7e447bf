/// <summary>
/// 因为项目中需要限定错误号显示提示,客户端本地化
/// </summary>
public static class GameErrorCodeHint
{
    /// <summary>
    /// 你已经购买了特权！
    /// </summary>
    public const string PrivileErrorCodeHint3011 = "你已经购买了特权！";
    /// <summary>
    /// 你还没有购买特权
    /// </summary>
    public const string PrivileErrorCodeHint3012 = "你还没有购买特权！";
    /// <summary>
    /// 你已经领取了今天的特权奖励
    /// </summary>
    public const string PrivileErrorCodeHint3013 = "你已经领取了今天的特权奖励";
}
