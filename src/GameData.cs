/*
 * The player's main save (GDM.GameData): currencies and counters, the item counts, account ids
 * and nickname, unlocked skins, settings switches, privilege purchases and their dates, the prize
 * wheel's daily counters, the card flip's day, rank snapshots and assorted timestamps. Timestamps
 * are Unix seconds as ServerTime.CurrentTimeStamp gives them; privilege dates and the card flip's
 * day are yyyyMMdd numbers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

[Serializable]
public class GameData : SaveAble
{
    #region 货币 / 道具
    public int BeanNum;
    public int DiamondNum;
    public int ResurrectionCrystalNum;
    public int MissileAttackBossNum;
    /// <summary>
    /// Counts of the stacked goods by item id (see PlayerItemData.Init).
    /// </summary>
    public PlayerItemData ItemData = new PlayerItemData();
    /// <summary>
    /// Purchase count by product CostID, for products with a purchase limit.
    /// </summary>
    public SerializableDictionary<int, int> alreadyBuyShopID = new SerializableDictionary<int, int>();
    /// <summary>
    /// Skins won before their elf is owned; ElfMgr applies them when the elf unlocks.
    /// </summary>
    public List<int> UnLockedSkinId = new List<int>();
    public int m_uiCanGetBoxNum;
    #endregion

    /// <summary>
    /// The owned elves with their level, skins and outfit, and the elf the player runs with.
    /// </summary>
    public ElfData ElfData = new ElfData();

    #region 帐号
    public string _cache_uid;
    public string _uid_4_official_server;
    public string _uid_4_test_server;
    public string NickName;
    public bool bIsRename;
    #endregion

    #region 设置
    // Sound and weather effects start switched on; the settings page switches them off.
    public bool isOpenBackgroundMusic = true;
    public bool isOpenGameEffectsMusic = true;
    public bool EnableWeatherFX = true;
    public bool EnableHQGraphic;
    #endregion

    #region 特权
    public bool isBuyGetDiamond;
    public bool isBuyGetGold;
    public bool isBuyFreeRevive;
    public bool isBuyResultDoubleGold;
    /// <summary>
    /// yyyyMMdd of the privilege's last day.
    /// </summary>
    public int getDiamondPrivilegeDeadline;
    public int getGoldPrivilegeDeadline;
    /// <summary>
    /// yyyyMMdd of the last daily privilege reward taken.
    /// </summary>
    public int lastGetDiamondTime;
    public int lastGetGoldTime;
    #endregion

    #region 转盘
    /// <summary>
    /// Time of the last spin; 0 means no spin yet today.
    /// </summary>
    public uint m_dLastTurnTimeStamp;
    public uint m_dTodayTurnTime;
    public uint m_dFreeTurnCount;
    public bool m_bHasGetTurnPrize;
    #endregion

    #region 翻牌
    /// <summary>
    /// The day of the last free card flip, as ShopPurchaseUtil.GetTime gives it.
    /// </summary>
    public int m_iLotteryDay;
    #endregion

    #region 排行榜
    public RankData MyLocalRankData = new RankData();
    public RankData MyLastLocalRankData = new RankData();
    public int nServiceBestScore;
    /// <summary>
    /// Best championship score by activity id.
    /// </summary>
    public SerializableDictionary<int, int> m_maxScoreInChampionShip = new SerializableDictionary<int, int>();
    #endregion

    #region 时间戳
    /// <summary>
    /// First second of the next server day; passing it resets the daily local counters.
    /// </summary>
    public uint NextDayTimeStamp;
    public uint LastGetGoldTimeStampWithHalloteen;
    public uint mLastPushSeerCupXinGeTime;
    #endregion

    #region 其它
    public int CurrentFriendRewardIndex;
    /// <summary>
    /// True until ElfMgr has rescaled the elf levels once. A save written before this member
    /// existed reads it as true as well, so old saves get the rescale.
    /// </summary>
    public bool elfNewVersonFisrtLogin = true;
    public string m_strMailName;
    public string m_strMailPhone;
    public string m_strMailAdress;
    /// <summary>
    /// changeTime of the cached other-game pictures, and whether all of them are downloaded.
    /// </summary>
    public string OG_LastChange;
    public bool OG_LastChange_Ready;
    /// <summary>
    /// The home's save; it is kept in its own file (see HomeData), not in this one.
    /// </summary>
    [XmlIgnore]
    public HomeData HomeData
    {
        get { return GDM.HomeData; }
    }
    #endregion
}
