/// <summary>
/// 人物状态
/// </summary>
public enum NPCBehaviour
{
    /// <summary>
    /// Starts at 1, so a zero value is not a valid behaviour.
    /// </summary>
    Idle = 1,
    Run,
    Dead
}
