/// <summary>
/// Notification kinds: INVALID is -1, so NORMAL is 0 and HOME is 1.
/// </summary>
public enum NotificationType
{
    INVALID = -1,
    NORMAL,
    HOME
}
