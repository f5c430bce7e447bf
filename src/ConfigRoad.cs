/*
 * Serializable road skin and road segment types, plus an environment level enum. Each Max equals
 * the count of members before it: 15 and 4.
 */
using System;
using UnityEngine;

[Serializable]
public enum Road_Skin_Type
{

    MoonTown,
    RoyalCity,

}
[Serializable]
public enum Road_Base_Type
{
    Start,
    Level1Items,
    Level2Items,
    PreBoss,
    Boss,
    AfterBoss,
    PreReward,
    Reward,
    AfterReward,
    NormalSwitch,
    NormalRoad,
    GuideRoad,
    SwitchSkin,
    GuideRoadPreBoss,
    GuideRoadBoss,

    Max
}

public enum Road_Environment_Type
{
    None,
    High,
    Med,


    Low,
    Max
}
