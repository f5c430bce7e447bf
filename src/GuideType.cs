/*
 * Lists guide kinds, counting up implicitly from None = 0 to Start = 4.
 */
using UnityEngine;

public enum GuideType
{
    None=0,
    AttackBoss,
    AttackBossScope,
    PetGuide,
    Start
}
