/// <summary>
/// Tip display kinds: Normal 0, PVP 1, NewGuide 2.
/// </summary>
public enum TipsType
{
    Normal,
    PVP,
    NewGuide,
}
