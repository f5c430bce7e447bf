/// <summary>
/// Lottery tiers valued 1 to 4, so default(LotteryLevel), which is 0, names no member.
/// </summary>
public enum LotteryLevel
{
    LowLevel = 1,
    MiddleLevel = 2,
    MiddleHighLevel = 3,
    HighLevel = 4
}
