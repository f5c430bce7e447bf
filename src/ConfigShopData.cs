using System.Collections.Generic;

/// <summary>
/// The shop table as the server last sent it, kept in a save file so that a later server reply
/// without a shop array (or no reply) still has a shop. ServerConfigMgr writes and reads it.
/// </summary>
public class ConfigShopData : SaveAble
{
	public List<ConfigShop> dataList = new List<ConfigShop>();
}
