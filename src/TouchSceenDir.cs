/// <summary>
/// Touch directions and click, plus All (5) and None (6); None is not the default 0.
/// </summary>
public enum TouchSceenDir
{
    Up,
    Down,
    Left,
    Right,
    Click,
    All,
    None
}
