/// <summary>
/// obsoleted
/// </summary>
public enum DataStatisticsType
{
    /// <summary>
    /// Values are grouped by tens: the 10s cover the player leaving, the 20s cover deaths and
    /// per-round counters, and the 30s cover score and distance.
    /// </summary>
    PlayerLeave = 11,
    PlayerLeaveTotalTime = 12,
    PlayerLeaveInNewGame = 13,

    PlayerDeathOnTrack = 21,
    PlayerDeathOnObstacle = 22,
    PlayerDeathOnSence = 23,

    OneRoundDeathCount = 24,
    OneRoundCostResurrectionCrystalCount = 25,
    PlayerGetARuiSiCount = 26,

    OneRoundScore = 31,
    RunMeters = 32,

    SpiritUseID = 34,

    FinishDailyQuest = 38,

    /// <summary>
    /// After FinishDailyQuest at 38 the values jump to 46, and DebriscID and CardID then sit next
    /// to each other.
    /// </summary>
    DebriscID                            = 46, 
    CardID                            = 47,


    /// <summary>
    /// From 105 up to 122 the values run on without gaps.
    /// </summary>
    UnLockElf = 105,
    UnLockSkin = 106,
    Game_Button_Click = 107,
    ElfLevel = 108,

    Kill_Boss = 109,
    Friend_Count = 110,
    
    NewPlayerDeath = 111,
    NewPlayerDeathObstacleInfo = 112,
    PetInfo = 113,
    Missile_Use = 114,
    PreWar_Buy = 115,
    IOS_Video_Ad = 116,
    CommercialShowIcon = 117,
    CommercialShowBuyPanel = 118,
    CommercialClickBuy = 119,
    CommercialBuySuccess = 120,
    Andorid_Video_Ad = 121,


    /// <summary>
    /// OtherGame holds the highest value, 122.
    /// </summary>
    OtherGame = 122,
}
