/// <summary>
/// Defines the success result code as 0, which is its only member.
/// </summary>
public enum DataResultCode
{
    DataResultCodeSuccess = 0,
}
