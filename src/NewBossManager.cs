/// <summary>
/// Declares an empty class deriving from SingleTon, with no members.
/// </summary>
public class NewBossManager : SingleTon<NewBossManager>
{
    
}
