/// <summary>
/// 签到的状态,种类
/// </summary>

public enum CheckState
{
    /// <summary>
    /// Announcement is value 0 and the default. The order sets each member's number.
    /// </summary>
    Announcement,
    Sign,
    Lottery,
    Gift,
}
