/// <summary>
/// Distinguishes ordinary monsters (0) from bosses (1).
/// </summary>
public enum MonsterType
{
    SmallMonster,
    Boss,
}
