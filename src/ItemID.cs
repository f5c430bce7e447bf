/// <summary>
/// Item ids that the code names. Garfield_reward is the item whose ItemValue is the happiness a
/// stroke of the pet in the living room adds.
/// </summary>
public enum ItemID
{
    Garfield_reward = 69001,
}
