/*
 * Picks a shop id to push as a gift offer on the result screen after a run, returning 0 when
 * nothing should be shown. InitData must run first: it parses the weighted list through
 * MainPagePushGiftMgr.InitPushData and stores the show probability in statics separate from
 * MainPagePushGiftMgr's own.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameResultPushGiftMgr
{
    //静态数据
    private static int PUSH_RANDOM_VALUE = 100;//获取到的随机值大于该值，就不显示。表填的是小于显示的概率。
    public static List<KeyValuePair<int, int>> m_arrPushList;//<shopid, 权重>
    
    /// <summary>
    /// 给军备对决数据赋值
    /// </summary>
    /// <param name="item"></param>
    public static void InitData(Push_Gift_Struct item)
    {
        m_arrPushList = MainPagePushGiftMgr.InitPushData(item);
        PUSH_RANDOM_VALUE = item.push_prop;
    }

    /// <summary>
    /// 获取推送信息
    ///     失败结算逻辑，先判断是否有需推下一个角色，再是不推
    /// </summary>
    /// <returns></returns>
    public static int GetNeedPushShopId(float dRunMeters)
    {
        bool bGuide = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);
        if (bGuide)
        {
            return 0;
        }

        //有需要推的角色，就不管什么喂狗蛋了
        if (RevivePushCharacterMgr.m_dHasPushCharacterId != 0)
        {
            // A pending revive character that is still locked wins over every other rule, even
            // under 1000 meters; once it is unlocked, control falls through to the distance check.
            bool bIsUnLock = ElfMgr.IsUnLock(RevivePushCharacterMgr.m_dHasPushCharacterId);
            if (!bIsUnLock)
            {
                return ShopMgr.GetShopIdByElfId(RevivePushCharacterMgr.m_dHasPushCharacterId);
            }
        }

        if (dRunMeters < 1000)
        {
            return 0;
        }
        else
        {
            int iValue = Random.Range(0, 100);
            if (iValue > PUSH_RANDOM_VALUE)
            {
                return 0;
            }
            else
            {
                return MainPagePushGiftMgr.GetRandomId(m_arrPushList);
            }
        }
    }
}
