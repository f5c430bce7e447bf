using System.Collections.Generic;

/// <summary>
/// The shop's goods. The table comes from the server: ServerConfigMgr fills it from the "shop"
/// array of the common/prop reply (through JSONReader, by property name) or, when a reply has none,
/// from the list saved in ConfigShopData. An entry paid with money names its product in CodeIndex;
/// one paid in game currency has CostID and CostValue instead.
/// </summary>
public class ConfigShop : IBaseDataObject
{
	/// <summary>
	/// Key of the table.
	/// </summary>
	public int GoodsId { get; set; }
	/// <summary>
	/// An eShopDataState value: the shop page the entry is listed on; 4 is a bundle whose contents
	/// are shown.
	/// </summary>
	public int GoodsType { get; set; }
	/// <summary>
	/// The ConfigProductInfo key (CostID) of the product bought with money.
	/// </summary>
	public int CodeIndex { get; set; }
	/// <summary>
	/// The currency item of a game-currency price (12001 is diamonds) and the amount.
	/// </summary>
	public int CostID { get; set; }
	public int CostValue { get; set; }
	/// <summary>
	/// 1 for the discounted pack of a character, 0 for the regular one.
	/// </summary>
	public int Discount { get; set; }
	/// <summary>
	/// Description shown in the shop, its parts separated by '#'.
	/// </summary>
	public string GoodsDescribe { get; set; }
	/// <summary>
	/// Sprite of the entry in NewItemAtlas.
	/// </summary>
	public string LocalIcon { get; set; }
	/// <summary>
	/// 1 to list the entry in the shop.
	/// </summary>
	public int LocalDisplay { get; set; }
	/// <summary>
	/// Sort order within a shop page, ascending.
	/// </summary>
	public int OrderValue { get; set; }

	/// <summary>
	/// Empty until the server config (or its saved copy) arrives; ServerConfigMgr replaces both.
	/// </summary>
	public static ConfigShop[] datas = new ConfigShop[0];
	public static Dictionary<int, ConfigShop> map = new Dictionary<int, ConfigShop>();

	/// <summary>
	/// The entry whose GoodsId is key, or null for an unknown key.
	/// </summary>
	public static ConfigShop GetByKey(int key)
	{
		ConfigShop v;
		if (map != null && map.TryGetValue(key, out v))
		{
			return v;
		}
		return null;
	}
}
