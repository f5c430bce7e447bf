/// <summary>
/// Enumerates activity kinds; Max = 2 sits one past the only real value.
/// </summary>
public enum ACTIVITY_TYPE
{
    Collect_Letter = 1,
    Max = 2
}
