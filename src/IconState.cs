/// <summary>
/// Which state icons the home pet shows. yizhishui ("keeps sleeping") is cleared when the pet is
/// woken by leaving the bedroom.
/// </summary>
public class IconState
{
    public static readonly IconState Instance = new IconState();

    public bool yizhishui;
}
