/// <summary>
/// Maps currencies to fixed numeric IDs; None is 13002, right after RMB.
/// </summary>
public enum CurrencyType
{
    SeerBean = 11001,
    Diamond = 12001,
    RMB = 13001,
    None = 13002,
}
