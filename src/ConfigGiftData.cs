using System.Collections.Generic;

/// <summary>
/// The gift offers as the server last sent them, kept in a save file so that a later server reply
/// without a gift array still registers them. ServerConfigMgr writes and reads it.
/// </summary>
public class ConfigGiftData : SaveAble
{
	public List<ConfigGift> dataList = new List<ConfigGift>();
}
