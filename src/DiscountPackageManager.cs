/*
 * Decides which shop gift packs are visible. It pairs each regular pack with a discounted variant
 * and tracks, per source elf, when that variant's display window ends. OnGetPackageShow opens or
 * restarts a three-hour window in GDM.DiscountSaveData, notifies listeners through the static
 * end-time callback, and saves. The query methods then compare stored end times against
 * ServerTime's current stamp. While a window is open only the discounted pack of the pair shows,
 * otherwise only the regular one, and one elf id follows DragonBoatData instead of the stored
 * window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DiscountPackageManager
{
    //Action<int>: ShopId
    public static Action<int> m_kActOnUpdateDiscountEndTime;
    /// <summary>

    /// 根据ShopID和ElfType来获取非折扣的礼包ShopID
    /// </summary>
    /// <param name="shopId"></param>
    /// <param name="type">魔灵ID</param>
    public static int GetNotDiscountShopIdByDisoucntId(int shopId, PLAYER_ITEM_TYPE type = PLAYER_ITEM_TYPE.ELF)
    {
        // Resolves the pack's item type, then scans every shop entry selling that same item and
        // returns the GoodsId of the first entry with Discount 0, the regular counterpart; it
        // returns 0 when none exists.
        int itemTypeId = ShopMgr.GetItemTypeIdByShopId(type, shopId);
        List<int> shopIdList = ShopMgr.GetShopIdByItemTypeId(type, itemTypeId);

        for (int i = 0; i < shopIdList.Count; ++i)
        {
            ConfigShop kShopConfig = ConfigShop.GetByKey(shopIdList[i]);
            if (kShopConfig.Discount == 0)
            {
                return kShopConfig.GoodsId;
            }
        }

        return 0;
    }

    public static float GetOriginalPrice(int shopId, PLAYER_ITEM_TYPE type = PLAYER_ITEM_TYPE.ELF)
    {
        // Same sibling scan as above, but it follows the regular entry's CodeIndex into
        // ConfigProductInfo to read CostPrice; missing shop or product records are skipped, and
        // the result is 0f if no sibling yields a price.
        int itemTypeId = ShopMgr.GetItemTypeIdByShopId(type, shopId);
        List<int> shopIdList = ShopMgr.GetShopIdByItemTypeId(type, itemTypeId);

        for (int i = 0; i < shopIdList.Count; ++i)
        {
            ConfigShop kShopConfig = ConfigShop.GetByKey(shopIdList[i]);
            if (kShopConfig != null && kShopConfig.Discount == 0)
            {
                int codeIndex = kShopConfig.CodeIndex;
                ConfigProductInfo kProductInfo = ConfigProductInfo.GetByKey(codeIndex);
                if (kProductInfo != null)
                {
                    return kProductInfo.CostPrice;
                }
            }
        }

        return 0f;
    }

    /// <summary>
    /// 获取折扣礼包显示
    /// </summary>
    /// <param name="shopId"></param>
    public static void OnGetPackageShow(int shopId)
    {
        // 原始礼包的ELF id
        int sourceElfID = ShopMgr.GetElfIdByShopId(shopId);
        ConfigShop kShopConfig = ConfigShop.GetByKey(shopId);
        if (kShopConfig != null && kShopConfig.Discount == 1)
        {
            // The window length in seconds is 60 * 180 = 10800, three hours; for example, at
            // server stamp 1000000 the stored end time becomes 1010800.
            int displayTimestamp = 60 * 180;
            // Only packs tied to an elf get a window, keyed by the source elf id, so all
            // discounted packs of one elf share one end time; showing again restarts the window
            // from now rather than adding to it.
            if (sourceElfID > 0)
            {
                if (GDM.DiscountSaveData.m_arrDiscountPackageSaveTime.ContainsKey(sourceElfID))
                {
                    // The sum is formed as ulong and narrowed to uint to match the dictionary's
                    // value type.
                    GDM.DiscountSaveData.m_arrDiscountPackageSaveTime[sourceElfID] =
                        (uint)((ulong)ServerTime.Instance.CurrentTimeStamp + (ulong)displayTimestamp);
                }
                else
                {
                    GDM.DiscountSaveData.m_arrDiscountPackageSaveTime.Add(
                        sourceElfID, (uint)((ulong)ServerTime.Instance.CurrentTimeStamp + (ulong)displayTimestamp));
                }

                if (m_kActOnUpdateDiscountEndTime != null)
                {
                    m_kActOnUpdateDiscountEndTime(shopId);
                }

                GDM.SaveDiscountSaveData();
            }
        }
    }

    /// <summary>
    /// 获取仍在折扣展示时间内的折扣礼包ShopID列表
    /// </summary>
    /// <returns>The discount shop id list.</returns>
    public static List<int> GetDiscountShopIdList()
    {
        List<int> kDiscountShopIdList = new List<int>();
        foreach (KeyValuePair<int, uint> shopTime in GDM.DiscountSaveData.m_arrDiscountPackageSaveTime)
        {
            uint kEndTime = shopTime.Value;
            // The end second itself still counts as inside the window because the comparison is
            // <=.
            if (ServerTime.Instance.CurrentTimeStamp <= kEndTime)
            {
                int sourceElfId = shopTime.Key;
                // Expands the elf into all of its shop entries, keeps only the discounted ones,
                // and collects their GoodsId values.
                List<int> kDiscountShopIds = ShopMgr.GetShopIdByElfIds(sourceElfId);
                for (int i = 0; i < kDiscountShopIds.Count; ++i)
                {
                    ConfigShop shop = ConfigShop.GetByKey(kDiscountShopIds[i]);
                    if (shop.Discount == 1)
                    {
                        kDiscountShopIdList.Add(shop.GoodsId);
                    }
                }
            }
        }

        return kDiscountShopIdList;
    }

    /// <summary>
    /// 根据ELF id判断该ELF的折扣库是否可以解锁
    /// </summary>
    /// <returns><c>true</c>, if use discount ex was shoulded, <c>false</c> otherwise.</returns>
    /// <param name="elfId">Elf identifier.</param>
    public static bool ShouldUseDiscountPackageByElfId(int elfId)
    {
        // 端午折扣礼包处理
        if (elfId == 33005)
        {
            // This elf ignores the stored window; its discount applies only while DragonBoatData
            // reports the event active and skin 330052 is unlocked.
            return DragonBoatData.IsActivitying && GDM.GameData.UnLockedSkinId.Contains(330052);
        }

        // An elf that has never had a discounted pack shown has no entry here, so the result is
        // false.
        if (GDM.DiscountSaveData.m_arrDiscountPackageSaveTime.ContainsKey(elfId))
        {
            uint kEndTime = GDM.DiscountSaveData.m_arrDiscountPackageSaveTime[elfId];
            if (ServerTime.Instance.CurrentTimeStamp <= kEndTime)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 当前商品是否满足显示条件
    /// </summary>
    /// <returns><c>true</c>, if current package was shoulded, <c>false</c> otherwise.</returns>
    public static bool ShouldShowCurrentPackageInShop(ConfigShop kShopConfig)
    {
        // Because one of the pair keeps the flag and the other inverts it, exactly one of an elf's
        // pair is visible; for example, with the window open the Discount 1 pack shows and its
        // Discount 0 sibling hides.
        int elfId = ShopMgr.GetElfIdByShopId(kShopConfig.GoodsId);

        if (elfId > 0)
        {
            bool isDisactPackage = (kShopConfig.Discount == 1);
            bool shouldUse = ShouldUseDiscountPackageByElfId(elfId);

            return isDisactPackage ? shouldUse : !shouldUse;
        }
        else if (kShopConfig.Discount == 0)
        {
            return true;
        }
        // 新手折扣礼包处理
        return PushGiftManager.Instance.ShowDiscountPackage;
    }

    public static bool ShouldShowCurrentPackageInShop(int shopId)
    {
        return ShouldShowCurrentPackageInShop(ConfigShop.GetByKey(shopId));
    }

    /// <summary>
    /// 获取折扣结束的时间截止
    /// </summary>
    /// <returns>The discount end time.</returns>
    /// <param name="shopId">Shop identifier.</param>
    public static uint GetDiscountEndTime(int shopId)
    {
        // Returns 0 for unknown shop ids, regular packs and elves without a stored window;
        // otherwise it returns the stored end stamp, which may already be past because expiry is
        // not checked here.
        ConfigShop shopConfig = ConfigShop.GetByKey(shopId);
        int elfId = ShopMgr.GetElfIdByShopId(shopId);

        if (shopConfig != null)
        {
            if (shopConfig.Discount == 0)
            {
                return 0;
            }
            if (elfId == 33005)
            {
                return DragonBoatData.m_iEndTimeStamp;
            }
            else if (GDM.DiscountSaveData.m_arrDiscountPackageSaveTime.ContainsKey(elfId))
            {
                uint kEndTime = GDM.DiscountSaveData.m_arrDiscountPackageSaveTime[elfId];
                return kEndTime;
            }
        }

        return 0;
    }
}
