/// <summary>
/// Role value kinds with explicit codes 0 to 4; INVALID stands apart at -1.
/// </summary>
public enum HOME_ROLE_VALUE_TYPE
{
    INVALID     = -1,
    HAPPY       = 0,
    FULL        = 1,
    COMFORT     = 2,
    SLEEP       = 3,
    CLEAN       = 4,
}
