/// <summary>
/// Physical goods kinds, implicitly numbered 0 to 2 in declaration order.
/// </summary>
public enum RealGoodsType
{
    iphone7,
    QQCoin,
    JDCoin,
}
