/// <summary>
/// Monster AI states 0 to 2; Max is 3, the number of real states.
/// </summary>
public enum MonsterAIState
{
    IdleState,
    MoveState,
    AttackState,
    Max,
}
