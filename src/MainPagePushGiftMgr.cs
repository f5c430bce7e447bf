/*
 * Chooses a shop id to push on the main page by a probability gate followed by a weighted random
 * pick, returning 0 for no push; GameResultPushGiftMgr reuses its parsing and picking. InitData
 * stores the parsed pairs and probability, so it must run before GetNeedPushShopId.
 */
using System.Collections.Generic;
using UnityEngine;

public class MainPagePushGiftMgr
{
    //静态数据
    private static int PUSH_RANDOM_VALUE = 100;//获取到的随机值大于该值，就不显示。表填的是小于显示的概率。
    public static List<KeyValuePair<int, int>> m_arrPushList;//<shopid, 权重>

    /// <summary>
    /// 给启动页推送数据赋值
    /// </summary>
    /// <param name="item"></param>
    public static void InitData(Push_Gift_Struct item)
    {
        m_arrPushList = InitPushData(item);
        PUSH_RANDOM_VALUE = item.push_prop;
    }

    /// <summary>
    /// 获取推送信息
    /// </summary>
    /// <returns></returns>
    public static int GetNeedPushShopId()
    {
        bool bGuide = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);
        if (bGuide)
        {
            return 0;
        }

        // Random.Range with ints excludes the max, so iValue is 0 to 99; with push_prop 30, values
        // 0 to 30 pass (31 chances in 100), and the default 100 always passes.
        int iValue = Random.Range(0, 100);
        if (iValue > PUSH_RANDOM_VALUE)
        {
            return 0;
        }
        else
        {
            return GetRandomId(m_arrPushList);
        }
    }

    public static int GetRandomId(List<KeyValuePair<int, int>> arrPushGift, bool bElfId = false)
    {
        if (arrPushGift == null || arrPushGift.Count <= 0)
        {
            return 0;
        }

        //先求出购买总权重，该是是需要列出的权重（即使原始值不正确）
        List<KeyValuePair<int, int>> arrNewPushGift = new List<KeyValuePair<int, int>>();
        // Shop ids that ShopMgr reports as purchase restricted are dropped before weighting, so
        // they are never picked.
        for (int i = 0; i < arrPushGift.Count; i++)
        {
            if (!ShopMgr.ShopData.IsPurchaseRestricted(arrPushGift[i].Key, GameEnum.PrivilegeIDType.Goods))
            {
                arrNewPushGift.Add(arrPushGift[i]);
            }
        }

        int iAllWeight = 0;
        for (int i = 0; i < arrNewPushGift.Count; i++)
        {
            iAllWeight += arrNewPushGift[i].Value;
        }
        int iValue = Random.Range(0, iAllWeight);


        int iResultId = -1;
        // Subtracts each weight until the draw falls inside one: weights 50 and 30 total 80, and a
        // draw of 60 passes the first (60-50=10) and lands on the second. If every entry was
        // filtered out, the loop does not run and 0 is returned.
        for (int i = 0; i < arrNewPushGift.Count; i++)
        {
            if (iValue >= arrNewPushGift[i].Value)
            {
                iValue = iValue - arrNewPushGift[i].Value;
            }
            else
            {
                iResultId = i;
                break;
            }
        }

        return (iResultId < 0) ? 0 : arrNewPushGift[iResultId].Key;
    }

    /// <summary>
    /// 解析push gift数据
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public static List<KeyValuePair<int, int>> InitPushData(Push_Gift_Struct item)
    {
        List<KeyValuePair<int, int>> arrPushList = new List<KeyValuePair<int, int>>();
        string s = item.list;
        // Entries are separated by ';' and each is either id_weight or a bare id that gets weight
        // 50: "12_30;15" gives (12,30) and (15,50). An entry with more than one '_' is logged and
        // skipped; a non-numeric part makes int.Parse throw.
        var Opps = s.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);

        foreach (string Opp in Opps)
        {
            if (Opp.Contains("_"))
            {
                string[] key_value = Opp.Split('_');
                if (null != key_value && key_value.Length == 2)
                {
                    arrPushList.Add(new KeyValuePair<int, int>(int.Parse(key_value[0]), int.Parse(key_value[1])));
                }
                else
                {
                    GlobalConfig.MyDebugLog("the push gift data of gameResultpushGift is wrong...", Log_Type.Error);
                }
            }
            else
            {
                arrPushList.Add(new KeyValuePair<int, int>(int.Parse(Opp), 50));
            }

        }

        return arrPushList;
    }
}
