/*
 * Defines numeric log codes for money-flow reasons, currency kinds, the add-or-reduce direction,
 * collision kinds, race-loss reasons and item-flow reasons. Every member's value is set
 * explicitly, so the numbers stay fixed when members are added or reordered.
 */
using UnityEngine;

public enum DlogMoneyFlowReason
{
    /** 未知 */
    None = 0,
    /** 充值*/
    Recharge = 1,
    /** 游戏内的金钱结算转入 */
    InGame = 2,
    /** 宝箱 */
    OpenBox = 3,
    /** 系统赠送 */
    SystemGift = 4,
    /** 好友互送 */
    FriendGift = 5,
    
    /** 商城消费 */
    BuyCommodity = 11,   //移动金币水晶的流水
    /** 车辆升级 */
    CarUpgrade = 12,
    /** 邮件 */
    Mail = 13,
    /** 集结令 */
    Rally = 14,
    /** 竞技场 */
    Arena = 15,

    /// <summary>
    /// From Subscription onward the names match those in DlogItemFlowReason, but the numbers differ
    /// (Subscription is 16 here and 7 there), so a cast between the two enums changes the meaning.
    /// </summary>
    Subscription = 16,
    FreeGift = 17,
    RandomGift = 18,
    Bonus = 19,
    DayGift = 20,
    TreasureHunt = 21,
    Ads = 22,
    MonthCard = 23,
    PlatinumMember = 24,
    DiamondMember = 25,
    Turntable = 26,
    Task = 27,
    YYBGift = 28,
    LadderShop = 29,
    CarUnitUpgrade = 30,
    EndlessDropBox = 31,
   
}
public enum DlogIMoneyType
{
    RMB = 0,
    Diamond = 1,        //钻石
    Coin = 2,       //金币
    
}

public enum DlogAddOrReduce
{
    /// <summary>
    /// 增加 
    /// </summary>
    Add = 0,
    /// <summary>
    /// 减少
    /// </summary>
    Reduce = 1,
}

public enum DlogEndLessPropCarCollisionType
{
    /// <summary>
    /// Invalid = 0 makes the default value of this enum, and of DlogRaceLoseReason, a named member.
    /// </summary>
    Invalid =  0,
    FrontCollision = 1, //前碰撞
    LateralCollision = 2, //侧碰撞
    TowardCollision = 3, //对头碰撞
}

public enum DlogRaceLoseReason
{
    Invalid = 0,
    OutOfFuel = 1, //跑酷结束
    Retry = 2, //中途死亡
    Quit = 3, //直接退出
}

public enum DlogItemFlowReason
{
    None = 0,
    BuyItem = 1,
    Combine = 2,
    SellItem = 3,
    UseItem = 4,
    Mail = 5,
    Rally = 6,
    Subscription = 7,
    FreeGift = 8,
    RandomGift = 9,
    Bonus = 10,
    DayGift = 11,
    TreasureHunt = 12,
    Ads = 13,
    Turntable = 14,
    Task = 15,
    YYBGift = 16,
    LadderShop = 17,
    EndlessDropBox = 18,
}
