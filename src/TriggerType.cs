/// <summary>
/// Trigger kinds; Gold is 0 and therefore the default value.
/// </summary>
public enum TriggerType
{
    Gold,
    Prop,
    Silver2Gold,
    MagicJumpGold,
}
