/*
 * Finds the shop entries or billing points that contain a given pet, ELF or skin item, and works
 * out which such id a shop entry holds. Each search expands a reward id into its items through
 * PlayerItemManager and matches each item's ItemType and ItemValue. Shop-id searches scan only the
 * super-gift list from the lazily built ShopData, while billing-point searches scan every
 * ConfigProductInfo row. The single-result helpers take the first match and return 0 when none
 * match; for ELF items they take the first entry whose Discount flag fits whether a discount
 * package applies.
 */
using System;
using System.Collections.Generic;
using static GameEnum;
using UnityEngine;

/// <summary>
/// 商店管理器
/// </summary>
public class ShopMgr
{
    /// <summary>
    /// Created on the first read of Instance.
    /// </summary>
    private static ShopMgr _instance;
    private static ShopData _shopData;
    private eShopDataState _shopDataState;
    public static ShopMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ShopMgr();
            }
            return _instance;
        }
    }

    public static ShopData ShopData
    {
        get
        {
            // Built and initialised on the first read. The setter can replace it, and a null
            // assigned there is rebuilt on the next read.
            if (_shopData == null)
            {
                _shopData = new ShopData();
                _shopData.Init();
            }
            return _shopData;
        }
        set
        {
            _shopData = value;
        }
    }
    public eShopDataState ShopDataState {
        get {
                        return _shopDataState;
        }
        set {
                        _shopDataState = value;
        }
    }
    #region 根据类型.合成道具,精灵小队  
	/// <summary>
	/// 假设礼包打包完所有的Gifts不会出现重复 （中秋的运营活动）
	/// </summary>
    public static List<int> GetShopIdByItemTypeId(PLAYER_ITEM_TYPE type, int id)
    {
        List<int> shopIds = new List<int>();
        // Only the super-gift list is searched, so items sold under other shop states are not
        // found.
        List<ConfigShop> allShopList = ShopData.GetShopItemData(eShopDataState.eShopDataState_SuperGift);
         foreach (var item in allShopList)
         {
             // CodeIndex is decoded as in the shop row: a positive value gives the product's
             // RewardID (0 when the product is missing), anything else gives its absolute value.
             int codeIndex = item.CodeIndex;
             int rewardId = 0;
             ConfigProductInfo pr;
             if (codeIndex > 0)
             {
                 pr = ConfigProductInfo.GetByKey(codeIndex);
                 if (pr != null)
                 {
                     rewardId = pr.RewardID;
                 }
             }
             else
             {
                 rewardId = Mathf.Abs(codeIndex);
             }
             Dictionary<int, int> dict = PlayerItemManager.GetItemsListByPrizeId(rewardId);
             
             // Each matching item adds the entry once more, and results keep the config order.
             foreach(var kvp in dict)
             {
                 ConfigItem ci = ConfigItem.GetByKey(kvp.Key);
                 if( ci != null && ci.ItemType == (int)type &&ci.ItemValue == id)
                 {
                     shopIds.Add(item.GoodsId);
                 }
             }
             
         }
        return shopIds;
    }
	private static List<int> GetProductCostIdByItemTypeId(PLAYER_ITEM_TYPE type, int id)
	{
		List<int> shopIds = new List<int>();
		ConfigProductInfo pr = null;
		// Scans every product row rather than shop entries, and collects CostID instead of a shop
		// id.
		for(int i = 0; i < ConfigProductInfo.datas.Length; ++ i)
		{
			pr = ConfigProductInfo.datas[i];
            int rewardId = pr.RewardID;
			Dictionary<int, int> dict = PlayerItemManager.GetItemsListByPrizeId(rewardId);
			foreach(var kvp in dict)
			{
				ConfigItem ci = ConfigItem.GetByKey(kvp.Key);
				if(ci != null && ci.ItemType == (int)type &&ci.ItemValue == id)
				{
					shopIds.Add(pr.CostID);
				}
			}
		}
		return shopIds;
	}

    /// <summary>
    /// Returns the ItemValue of the first reward item of the given type, such as the pet id for
    /// PET. The result is -1 when the shop id is unknown or no such item exists.
    /// </summary>
    public static int GetItemTypeIdByShopId(PLAYER_ITEM_TYPE type, int shopId)
    {
        ConfigShop sop = ConfigShop.GetByKey(shopId);
        if (sop != null)
        {
            int codeIndex = sop.CodeIndex;
            int rewardId = 0;
            ConfigProductInfo pr;
            if (codeIndex > 0)
            {
                pr = ConfigProductInfo.GetByKey(codeIndex);
                if (pr != null)
                {
                    rewardId = pr.RewardID;
                }
            }
            else
            {
                rewardId = Mathf.Abs(codeIndex);
            }

            Dictionary<int, int> dict = PlayerItemManager.GetItemsListByPrizeId(rewardId);
            foreach (var kvp in dict)
            {
                ConfigItem ci = ConfigItem.GetByKey(kvp.Key);
                if (ci != null && ci.ItemType == (int)type)
                {
                    return ci.ItemValue;
                }
            }
        }
        return -1;
    }
    #endregion
	#region 得到礼包包含精灵小队得到id,计费点id
    public static List<int> GetShopIdByPetIds(int petId)
    {
        return GetShopIdByItemTypeId(PLAYER_ITEM_TYPE.PET,petId);
    }
    /// <summary>
    /// Takes the first match in super-gift order and returns 0 when there is none.
    /// </summary>
    public static int GetShopIdByPetId(int petId)
    {
        List<int> list = GetShopIdByPetIds(petId);
        if(list != null && list.Count > 0)
        {
            return list[0];
        }
        return 0;
    }
    public static List<int> GetShopIdByElfIds(int elfId)
    {
        return GetShopIdByItemTypeId(PLAYER_ITEM_TYPE.ELF,elfId);
    }
    /// <summary>
    /// Among the entries holding this ELF item, picks the first whose Discount is 1 when a discount
    /// package should be used, or 0 when it should not. Returns 0 when no entry fits.
    /// </summary>
    public static int GetShopIdByElfId(int elfId)
    {
        List<int> list = GetShopIdByElfIds(elfId);
        bool shouldDiscount = DiscountPackageManager.ShouldUseDiscountPackageByElfId(elfId);
        if (list != null && list.Count > 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                ConfigShop c = ConfigShop.GetByKey(list[i]);
                if (shouldDiscount && c.Discount == 1 || !shouldDiscount && c.Discount == 0)
                {
                    return list[i];
                }
            }
        }
      
        return 0;
    }
    #endregion

    #region 根据时装ID 获得计费点ID
    public static List<int> GetShopIdBySkinIds(int skinId)
    {
        return GetShopIdByItemTypeId(PLAYER_ITEM_TYPE.ELF_SKIN, skinId);
    }
    public static int GetShopIdBySkinId(int skinId)
    {
        List<int> list = GetShopIdBySkinIds(skinId);
        if (list != null && list.Count > 0)
        {
            return list[0];
        }
        return 0;
    }

	public static List<int> GetProductCostIdBySkinIds(int skinId)
	{
		return GetProductCostIdByItemTypeId(PLAYER_ITEM_TYPE.ELF_SKIN, skinId);
	}
	public static int GetProductCostIdBySkinId(int skinId)
	{
		List<int> list = GetProductCostIdBySkinIds(skinId);
		if (list != null && list.Count > 0)
		{
			return list[0];
		}
		return 0;
	}
	#endregion

	#region 根据精灵ID 获得计费点ID
	public static List<int> GetProductCostIdByElfIds(int elfId)
	{
		return GetProductCostIdByItemTypeId(PLAYER_ITEM_TYPE.ELF, elfId);
	}
	/// <summary>
	/// Walks the same shop entries as GetShopIdByElfId but returns the chosen entry's CodeIndex
	/// rather than its shop id.
	/// </summary>
	public static int GetProductCostIdByElfId(int elfId)
	{
		List<int> list = GetShopIdByElfIds(elfId);
		bool shouldDiscount = DiscountPackageManager.ShouldUseDiscountPackageByElfId(elfId);
		if (list != null && list.Count > 0)
		{
			for (int i = 0; i < list.Count; i++)
			{
				ConfigShop c = ConfigShop.GetByKey(list[i]);
				if (shouldDiscount && c.Discount == 1 || !shouldDiscount && c.Discount == 0)
				{
					return c.CodeIndex;
				}
			}
		}
		
		return 0;
	}
	#endregion

	#region 根据宠物ID 获得计费点ID
	public static List<int> GetProductCostIdByPetIds(int petId)
	{
		return GetProductCostIdByItemTypeId(PLAYER_ITEM_TYPE.PET, petId);
	}
	/// <summary>
	/// Takes the first billing point found across all product rows, or returns 0.
	/// </summary>
	public static int GetProductCostIdByPetId(int petId)
	{
		List<int> list = GetProductCostIdByPetIds(petId);
		if (list != null && list.Count > 0)
		{
			return list[0];
		}
		return 0;
	}
	#endregion

    #region 得到礼包包含时装，宠物得到Id计费点
    public static int GetElfIdByShopId(int shopId)
    {
        return GetItemTypeIdByShopId(PLAYER_ITEM_TYPE.ELF, shopId);
    }
    public static int GetPetIdByShopId(int shopId)
    {
        return GetItemTypeIdByShopId(PLAYER_ITEM_TYPE.PET, shopId);
    }
    #endregion
	#region 点击购买某件商品

    string mBuyProductsId;

	/// <summary>
	/// Stores only the latest request, replacing any earlier product id and callback.
	/// </summary>
	public void toBuyProduct(string productId, Action<string> callBack)
    {
        mBuyProductsId = productId;
        mBuyCallBack = callBack;
    }

	public Action<string> mBuyCallBack;

	public void OnNetBuySuccess(string productsId)
	{
		
	}

	public void OnNetBuyFailed(string productsId)
	{

	}
    #endregion
}
