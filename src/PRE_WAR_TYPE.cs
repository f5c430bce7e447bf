/// <summary>
/// Pre-game item kinds with explicit codes 1 to 6; no member has the value 0.
/// </summary>
public enum PRE_WAR_TYPE
{
    HEAD_START = 1,
    HEAD_SCORE = 2,
    HEAD_DOUBLE_COIN = 3,
    FREE_REVIVE = 4,
    SUPER_FLY = 5,
    BLOWER = 6,
}
