/// <summary>
/// Declares an empty class deriving from PreLoadBase, adding no members.
/// </summary>
public class NewBossPreLoader : PreLoadBase
{
}
