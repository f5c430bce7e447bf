/// <summary>
/// Pages a score view can open from, numbered 0 to 2 in order.
/// </summary>
public enum eScoreOpenPage
{
    Main,
    Task,
    SignClose,
}
