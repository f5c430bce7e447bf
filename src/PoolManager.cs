using PathologicalGames;
/// <summary>
/// Holds one shared SpawnPoolsDict for the whole game. POOL_TYPE gives fixed string names for pool
/// categories such as effects, UI, characters, bosses, monsters and bullets, so that callers name
/// pools the same way.
/// </summary>
public static class PoolManager
{
    public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
}


 public struct POOL_TYPE
{
    public static readonly string RoadData = "RoadData";
    public static readonly string Effect = "Effect";
    public static readonly string UI = "UI";
    public static readonly string Character = "Character";
    public static readonly string Pet = "Pet";
    public static readonly string LetterModel = "LetterModel";



    public static readonly string Boss = "Boss";
    public static readonly string NewBoss = "NewBoss";
    public static readonly string Skill = "Skill";
    public static readonly string NewPet = "NewPet";
    public static readonly string Monster = "Monster";
    public static readonly string Bullet = "Bullet";
}
