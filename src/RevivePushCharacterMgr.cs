/*
 * Static state for offering a character at revive time. InitData stores a pair list built by
 * MainPagePushGiftMgr and the push percentage. GetNeedPushCharacterId returns 0 during the level
 * guide or on a failed roll, and otherwise picks an id from that list. RevivePushPackageMgr sets
 * the three flags, and ResetData clears them.
 */
using UnityEngine;
using System.Collections.Generic;

public class RevivePushCharacterMgr
{
    public static bool m_bHasPushCharacterInCurGame = false;
    public static int m_dHasPushCharacterId = 0;
    public static bool m_bUsingPushCharacter = false;
    private static int PUSH_RANDOM_VALUE = 100;


    public static void ResetData() 
    { 
        m_bHasPushCharacterInCurGame = false;
        m_dHasPushCharacterId = 0;
        m_bUsingPushCharacter = false;
    }
    public static List<KeyValuePair<int, int>> m_arrPushList = null;
    public static void InitData(Push_Gift_Struct item)
    {
        m_arrPushList = MainPagePushGiftMgr.InitPushData(item);
        PUSH_RANDOM_VALUE = item.push_prop;
    } 
    public static int GetNeedPushCharacterId()
    {
        bool isGuide = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);
        if (isGuide)
            return 0;

        // The roll is 0–99 and fails only when it is above the percentage. With push_prop 30,
        // rolls 0–30 pass, which is 31 of 100. With 100 or more, every roll passes.
        int tRandomValue = UnityEngine.Random.Range(0, 100);
        if (tRandomValue > PUSH_RANDOM_VALUE) return 0;

        return MainPagePushGiftMgr.GetRandomId(m_arrPushList, true);
    }
}
