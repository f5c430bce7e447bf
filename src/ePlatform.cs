/// <summary>
/// Target platforms, with implicit values IOS 0 and Android 1.
/// </summary>
public enum ePlatform : int
{
    IOS,
    Android,
}
