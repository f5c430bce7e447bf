/*
 * Game data manager: the one place the game reaches its save objects. Each member answers the
 * object that SaveAble holds for its type, reading the save file on first use; a type with no
 * file yet starts as a new default object. The Save*() methods write one object to its file.
 * Each feature's own save objects sit beside their classes (GDM.LocalFriendData with the friends).
 */
public static partial class GDM
{
    public static GameData GameData
    {
        get { return Get<GameData>(); }
    }

    public static PetSaveData PetSaveData
    {
        get { return Get<PetSaveData>(); }
    }

    public static PokedexData PokedexData
    {
        get { return Get<PokedexData>(); }
    }

    public static DailyQuestSaveData DailyQuestSaveData
    {
        get { return Get<DailyQuestSaveData>(); }
    }

    public static WeeklyQuestSaveData WeeklyQuestSaveData
    {
        get { return Get<WeeklyQuestSaveData>(); }
    }

    public static DiscountSaveData DiscountSaveData
    {
        get { return Get<DiscountSaveData>(); }
    }

    public static ActivitySaveData ActivitySaveData
    {
        get { return Get<ActivitySaveData>(); }
    }

    public static UserServiceSaveData UserServiceSaveData
    {
        get { return Get<UserServiceSaveData>(); }
    }

    public static AdLocalData AdLocalDataD
    {
        get { return Get<AdLocalData>(); }
    }

    public static GiftLocalData GiftLocalData
    {
        get { return Get<GiftLocalData>(); }
    }

    /// <summary>
    /// The local copy of the rank lists (the name is spelt as the callers spell it).
    /// </summary>
    public static LocalRankData LoacalRankData
    {
        get { return Get<LocalRankData>(); }
    }

    public static void SaveGameData()
    {
        GameData.Save();
    }

    public static void SavePokedexData()
    {
        PokedexData.Save();
    }

    public static void SaveDailyQuestData()
    {
        DailyQuestSaveData.Save();
    }

    public static void SaveWeeklyQuestData()
    {
        WeeklyQuestSaveData.Save();
    }

    public static void SaveDiscountSaveData()
    {
        DiscountSaveData.Save();
    }

    public static void SaveActivitySaveData()
    {
        ActivitySaveData.Save();
    }

    public static void SaveUserServiceSaveData()
    {
        UserServiceSaveData.Save();
    }

    private static T Get<T>() where T : SaveAble, new()
    {
        T data = SaveAble.Load(typeof(T)) as T;
        if (data == null)
        {
            data = new T();
            SaveAble.Hold(data);
        }
        return data;
    }
}
