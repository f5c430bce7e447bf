using UnityEngine;

/// <summary>
/// Starts at 1; MonthCard is the only service.
/// </summary>
public enum UserServiceType
{
    /// <summary>
    /// 月卡
    /// </summary>
    MonthCard = 1,
}
