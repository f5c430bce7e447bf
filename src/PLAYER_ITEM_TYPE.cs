/// <summary>
/// Item category codes with explicit, non-contiguous values. Currencies start at 11, bundles and
/// collectables at 30, entities and home items are 101 to 105, and privilege kinds are 1010 to
/// 1013.
/// </summary>
public enum PLAYER_ITEM_TYPE
{
    BEAN = 11,
    DIAMOND = 12,
    MONEY = 13,       //监控勿删
    RESURRECTION_CRYSTAL = 14,  //复活水晶
    GAME_PROP = 15,//关卡道具，延时等
    PACKAGE = 30,  //礼包
    LEVEL_MAX = 31,  //关卡MAX
    HERO = 32,//随机英雄称
    ELF = 33,
    PREWAR_ITEM = 34,//赛前道具
    MYSTERY_CARD = 35,
    ELF_SKIN = 37,
    PET = 38,
    MISSILE_ATTACK_BOSS = 39,  //导弹破解封锁
    IN_GAME_PROP = 41, //游戏内购买模式的道具

    POKED_ITEM = 42,//宝可梦卡片
    ENTITY = 101,

    HOME_ITEM = 102,

    DRESS = 104,

    HOME_EXP = 105,

    /// <summary>
    /// These are declared out of numeric order: 1012 and 1013 come before 1010 and 1011.
    /// </summary>
    PrivilegeGetDiamondItemType = 1012,
    PrivilegeGetGoldItemType = 1013,
    PrivilegeResultDoubleGoldItemType = 1010,
    PrivilegeFreeReviveItemType = 1011,
}
