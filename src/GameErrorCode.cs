/// <summary>
/// 常用客户端错误码,方便代码查看
/// </summary>
public static class GameErrorCode
{

    /// <summary>
    /// 已经购买了特权
    /// </summary>
    public const int PrivileErrorCode3011 = 3011;
    /// <summary>
    /// 还没有购买特权
    /// </summary>
    public const int PrivileErrorCode3012 = 3012;
    /// <summary>
    /// 今天已经领取过奖励了
    /// </summary>
    public const int PrivileErrorCode3013 = 3013;
    /// <summary>
    /// 过期邮件获取不到错误码
    /// </summary>
    public const int EmailErrorCode500 = 500;
}
