/// <summary>
/// Home scene codes: rooms 1 to 5, SHOP 6, GARDEN apart at 999, INVALID 0.
/// </summary>
public enum HOME_SCENE_TYPE
{
    INVALID = 0,

    LIVINGROOM = 1,
    DININGROOM = 2,
    BATHROOM   = 3,
    BEDROOM    = 4,
    DRESSINGROOM = 5,

    SHOP = 6,

    GARDEN = 999,
}
