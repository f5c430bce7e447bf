/// <summary>
/// Item kinds visible only within this assembly, numbered 0 to 9 in order.
/// </summary>
internal enum TURN_ITEM_TYPE
{
    Elf,
    SKIN,
    PET,
    PROP,
    LITTLE_BEAN,
    LARGE_BEAN,
    LITTLE_DIAMOND,
    MIDDLE_DIAMOND,
    LARGE_DIAMOND,
    ONE_MORE_TIME,
}
