/*
 * Tags where a click came from, with explicit values 0 to 8.
 */
using UnityEngine;

public enum CLICK_SOURCE
{
    //这些都是来自于状态上的
    Carsoul = 0,
    MainPush = 1,
    
    GameResultPushWithTrial = 2,
    GameResultPushNotTrial = 3,
    DragonBoatActivity = 4,
    GuidePush = 5,
    MainPageClick = 6,
    RevivePush = 7,

    //Boss界面
    BossGamingPush = 8,
    
    /// <summary>
    /// None is implicitly 9, one past BossGamingPush.
    /// </summary>
    None
}
