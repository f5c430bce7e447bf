/*
 * Lists championship kinds, implicitly None 0, HightScore 1 and CollectProp 2.
 */
using UnityEngine;


public enum ChampionshipType
{
    None,
    HightScore,
    CollectProp
}
