/*
 * Builds a per-category cache of shop configs and filters it into the lists the shop can show.
 * Init groups ConfigShop.datas by GoodsType and must run before any lookup. GetShopItemData drops
 * goods that IsPurchaseRestricted rejects, and GetShopItemDataToShow narrows that further by
 * discount-package rules and LocalDisplay. IsPurchaseRestricted resolves a goods or gift id to its
 * product and reward configs, then checks price, privilege, purchase limit and ownership.
 * RecordProductIDPurchase keeps the purchase counts in GDM.GameData that the limit check reads.
 */
using UnityEngine;
using System.Collections.Generic;
public class ShopData
{
    /// <summary>
    /// Maps each of the four handled categories to its config list; only Init fills it.
    /// </summary>
    private IDictionary<eShopDataState, List<ConfigShop>> mShopItemData = new Dictionary<eShopDataState, List<ConfigShop>>();

    public void Init()
    {
        // Clearing first lets Init run again without Add throwing on duplicate keys.
        mShopItemData.Clear();
        List<ConfigShop> goldItemData = new List<ConfigShop>();
        List<ConfigShop> diamondItemData = new List<ConfigShop>();
        List<ConfigShop> otherItemData = new List<ConfigShop>();
        List<ConfigShop> superGiftData = new List<ConfigShop>();
        foreach (ConfigShop shop in ConfigShop.datas)
        {
            // Goods types outside the four handled categories are dropped.
            switch (shop.GoodsType)
            {
                case (int)eShopDataState.eShopDataState_Bean:
                    goldItemData.Add(shop);
                    break;
                case (int)eShopDataState.eShopDataState_Diamond:
                    diamondItemData.Add(shop);
                    break;
                case (int)eShopDataState.eShopDataState_Item:
                    otherItemData.Add(shop);
                    break;
                case (int)eShopDataState.eShopDataState_SuperGift:
                    superGiftData.Add(shop);
                    break;
                default:
                    break;
            }
        }
        // Three lists are sorted ascending by OrderValue; the item list keeps config order.
        goldItemData.Sort(SortByOrder);
        diamondItemData.Sort(SortByOrder);
        superGiftData.Sort(SortByOrder);
        mShopItemData.Add(eShopDataState.eShopDataState_Bean, goldItemData);
        mShopItemData.Add(eShopDataState.eShopDataState_Diamond, diamondItemData);
        mShopItemData.Add(eShopDataState.eShopDataState_Item, otherItemData);
        mShopItemData.Add(eShopDataState.eShopDataState_SuperGift, superGiftData);
    }

    private int SortByOrder(ConfigShop a, ConfigShop b)
    {
        // This is an ascending comparison: OrderValue 3 against 5 gives -2, so the 3 sorts first.
        return a.OrderValue - b.OrderValue;
    }

    public List<ConfigShop> GetShopItemData(eShopDataState state)
    {
        // A missing state is only logged, but the indexer below still needs the key, so Init must
        // have run first.
        if (!mShopItemData.ContainsKey(state))
        {
            GlobalConfig.MyDebugLog("not find state = " + state, Log_Type.Error);
        }
        List<ConfigShop> orgData = mShopItemData[state];
        // Returns a fresh list, so callers can change it without touching the cache.
        List<ConfigShop> retData = new List<ConfigShop>();
        for (int i = 0; i < orgData.Count; i++)
        {
            if (!IsPurchaseRestricted(orgData[i].GoodsId))
            {
                retData.Add(orgData[i]);
            }
        }
        return retData;
    }
    private bool NeedFilterGoods(int goodsId)
    {
        // Returns true when the goods map to a double-gold or free-revive privilege the player has
        // already bought.
        GameEnum.PrivilegeType tPType = PrivilegeNetworkMgr.ParseGoodsID2PrivilegeType(goodsId);

        if (tPType == GameEnum.PrivilegeType.ResultDoubleGold && GDM.GameData.isBuyResultDoubleGold)
        {
            return true;
        }
        else if (tPType == GameEnum.PrivilegeType.FreeRevive && GDM.GameData.isBuyFreeRevive)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取指定渠道需要显示的内容
    /// </summary>
    /// <param name="state"></param>
    /// <param name="paymentId"></param>
    public List<ConfigShop> GetShopItemDataToShow(eShopDataState state, int paymentId)
    {
        List<ConfigShop> orgData = GetShopItemData(state);
        List<ConfigShop> retData = new List<ConfigShop>();
        for (int i = 0; i < orgData.Count; i++)
        {
            // An entry is kept only when the discount-package check allows it and LocalDisplay is
            // 1.
            if (!DiscountPackageManager.ShouldShowCurrentPackageInShop(orgData[i]))
            {
                continue;
            }

            if (orgData[i].LocalDisplay == 1)
            {
                retData.Add(orgData[i]);
            }
        }
        return retData;
    }

    public void RecordProductIDPurchase(int productinfo)
    {
        Dictionary<int, int> _alreadyBuyShopID = GDM.GameData.alreadyBuyShopID;
        int de = 0;
        // Counts purchases per id in the saved game data: a first purchase stores 1 and each later
        // one adds 1. IsPurchaseRestricted compares this count with LimitTime.
        if (_alreadyBuyShopID.TryGetValue(productinfo, out de))
        {
            de++;
            _alreadyBuyShopID[productinfo] = de;
        }
        else
        {
            de = 1;
            _alreadyBuyShopID.Add(productinfo, de);
        }
    }

    /// <summary>
    /// 判断是否这个商品受到限制
    /// </summary>
    /// <param name="GoodsId">礼包或者商品ID</param>
    /// <param name="pType">0表示判断的是商品ID，1表示判断的是礼包ID</param>
    /// <returns></returns>
    public bool IsPurchaseRestricted(int GoodsId, GameEnum.PrivilegeIDType pType = GameEnum.PrivilegeIDType.Goods)
    {
        ConfigProductInfo mProductInfo = null;
        ConfigShop configShop = null;
        string tAction = string.Empty;
        // Goods ids resolve through the shop config's CodeIndex, and gift ids through the gift's
        // ProductId string, which falls back to key 0 when it does not parse. Any missing config
        // counts as restricted.
        if (pType == GameEnum.PrivilegeIDType.Goods)
        {
            tAction = "过滤对象:商品ID";
            configShop = ConfigShop.GetByKey(GoodsId);
            if (configShop == null)
            {
                GlobalConfig.MyDebugLog(string.Format("{0}没找到商品ID为{1}的商品。", tAction, GoodsId.ToString()), Log_Type.Error);
                return true;
            }
            mProductInfo = ConfigProductInfo.GetByKey(configShop.CodeIndex);
        }
        else
        {
            tAction = "过滤对象:礼包ID";
            ConfigGift gift = GiftPopConfMgr.Instance.GetConfigGiftData(GoodsId.ToString());
            if (gift == null)
            {
                GlobalConfig.MyDebugLog(string.Format("{0}{1} 原因: 没找到礼包ID为{1}的礼包。",tAction, GoodsId.ToString()), Log_Type.Error);
                return true;
            }
            int productId = 0;
            mProductInfo = ConfigProductInfo.GetByKey(!int.TryParse(gift.ProductId, out productId) ? 0 : productId);
        }
        if (mProductInfo == null)
        {
            GlobalConfig.MyDebugLog(string.Format("{0}{1} 原因: 没找到{2}ID为{1}的计费点。", tAction, GoodsId.ToString(),pType == GameEnum.PrivilegeIDType.Goods ? "商品":"礼包"), Log_Type.Error);
            return true;
        }

        // With video ads on, a free product is not restricted. With them off, any product priced
        // at zero or below is restricted.
        if (GlobalConfig.m_isHasVedioAd)
        {
            if (mProductInfo.CostPrice == 0)
            {
                GlobalConfig.MyDebugLog(string.Format("{0}{1} 原因: 商品ID{0}为 商城中的广告 不限制", tAction, GoodsId), Log_Type.Error);
                return false;
            }
        }
        else
        {
            if (mProductInfo.CostPrice <= 0)
            {
                GlobalConfig.MyDebugLog(string.Format("{0}{1} 原因: 关闭商城中的广告 ", tAction, GoodsId), Log_Type.Error);
                return true;
            }
        }

        ConfigReward mReward = ConfigReward.GetByKey(mProductInfo.RewardID);
        if (mReward == null)
        {
            GlobalConfig.MyDebugLog(string.Format("{0}{1} 原因: 没找到奖励ID为{2}的奖励设置。", tAction, GoodsId.ToString(), mProductInfo.RewardID.ToString()), Log_Type.Error);
            return true;
        }
        // A reward with a single goods entry whose product CostID maps to a privilege type is left
        // unrestricted, but only when a goods id is being checked.
        if (!string.IsNullOrEmpty(mReward.GoodsId))
        {
            string[] goodsid = mReward.GoodsId.Split(';');
            if (goodsid.Length == 1 && PrivilegeNetworkMgr.ParseProductID2PrivilegeType(mProductInfo.CostID) != GameEnum.PrivilegeType.None && pType == GameEnum.PrivilegeIDType.Goods)
            {
                GlobalConfig.MyDebugLog(string.Format("商品ID{0}为 商店显示特权 不限制", GoodsId), Log_Type.Error);
                return false;
            }
        }
        // A limited product becomes restricted once its recorded count reaches LimitTime: with
        // LimitTime 2, a count of 2 hides it and a count of 1 does not.
        if (mProductInfo.LimitTime > 0)
        {
            int codeIndexCount = 0;
            if (GDM.GameData.alreadyBuyShopID.TryGetValue(mProductInfo.CostID, out codeIndexCount))//可以找到，表示就已经买过了
            {
                if (codeIndexCount >= mProductInfo.LimitTime)//表示已经买过头了
                {
                    return true;
                }
            }
        }
        int tDay = 0;
        // The final answer comes from the ownership check; the day value it outputs is ignored.
        return PlayerItemManager.CheckOwnershipByConfigProduct(mProductInfo,out tDay);
    }
}
