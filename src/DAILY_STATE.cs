/// <summary>
/// States run from 1 to 4, so the default value 0 names no member.
/// </summary>
public enum DAILY_STATE
{
    HAS_NOT_OPEN    = 1,
    HAS_NOT_FINISH  = 2,
    GET_PRIZE       = 3,
    HAS_GOOTED_PRIZE= 4,
}
