/*
 * Adds no behavior to the base mode, only a static IsAllMonsterCreated flag.
 */
using UnityEngine;

public class NewBossMode : GameMode
{
    public static bool IsAllMonsterCreated;
}
