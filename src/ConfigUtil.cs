/// <summary>
/// Look-ups that join several config tables.
/// </summary>
public static class ConfigUtil
{
	/// <summary>
	/// The name a shop entry is shown under: the CostName of the product its CodeIndex names.
	/// Empty when the entry or its product is unknown (an entry paid only in game currency has no
	/// product).
	/// </summary>
	public static string getShopItemName(int goodsId)
	{
		ConfigShop shop = ConfigShop.GetByKey(goodsId);
		if (shop == null || ConfigProductInfo.map == null)
		{
			return string.Empty;
		}
		ConfigProductInfo product = ConfigProductInfo.GetByKey(shop.CodeIndex);
		if (product == null || product.CostName == null)
		{
			return string.Empty;
		}
		return product.CostName;
	}
}
