/// <summary>
///身体部位
/// </summary>
public enum BODY_PART_TYPE
{
    /// <summary>
    /// Explicit values 0 to 7 run without gaps, one per part.
    /// </summary>
    HEAD = 0,
    LEFT_HAND = 1,
    RIGHT_HAND = 2,
    BELLY = 3,
    LEFT_FOOT = 4,
    RIGHT_FOOT = 5,
    TAIL = 6,
    NOSE = 7
}
