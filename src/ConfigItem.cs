using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// Every item the player can own or spend (currencies, characters, skins, pets, props, home
/// items). ItemType is a PLAYER_ITEM_TYPE value and decides what ItemValue means. Numbers are
/// held encoded and decoded on read; strings are plain.
/// </summary>
[ProtoContract]
public class ConfigItem : IBaseDataObject
{
	private int _ItemId;
	[ProtoMember(1)]
	public int ItemId {
		get { return DrarolixTools.DesValue(_ItemId); }
		set { _ItemId = DrarolixTools.EnValue(value); }
	}
	[ProtoMember(2)]
	public string ItemName;
	private int _ItemType;
	/// <summary>
	/// A PLAYER_ITEM_TYPE value, kept as an int as the callers compare and cast it.
	/// </summary>
	[ProtoMember(3)]
	public int ItemType {
		get { return DrarolixTools.DesValue(_ItemType); }
		set { _ItemType = DrarolixTools.EnValue(value); }
	}
	private int _ItemValue;
	/// <summary>
	/// Depends on ItemType: the amount one unit is worth for a currency, the character or pet id
	/// it unlocks, the item a piece turns into.
	/// </summary>
	[ProtoMember(4)]
	public int ItemValue {
		get { return DrarolixTools.DesValue(_ItemValue); }
		set { _ItemValue = DrarolixTools.EnValue(value); }
	}
	/// <summary>
	/// For a skin item, the skin id as text; callers parse it with int.Parse.
	/// </summary>
	[ProtoMember(5)]
	public string ItemMode;
	[ProtoMember(6)]
	public string ItemIcon;
	[ProtoMember(7)]
	public string ItemDes;
	private int _ItemDistance;
	/// <summary>
	/// A second number whose meaning depends on the item: a skin's price or product id, a piece's
	/// reward count, the missile's price.
	/// </summary>
	[ProtoMember(8)]
	public int ItemDistance {
		get { return DrarolixTools.DesValue(_ItemDistance); }
		set { _ItemDistance = DrarolixTools.EnValue(value); }
	}
	private float _NoticeTime;
	/// <summary>
	/// Seconds, e.g. the missile's reload time.
	/// </summary>
	[ProtoMember(9)]
	public float NoticeTime {
		get { return DrarolixTools.DesValue(_NoticeTime); }
		set { _NoticeTime = DrarolixTools.EnValue(value); }
	}

	/// <summary>
	/// Null until CDNMgr.RegData loads the table from the config bundle. GetByKey needs map set
	/// first.
	/// </summary>
	public static ConfigItem[] datas;
	public static Dictionary<int, ConfigItem> map;

	/// <summary>
	/// The row whose ItemId is key, or null for an unknown key.
	/// </summary>
	public static ConfigItem GetByKey(int key)
	{
		ConfigItem v;
		if (map.TryGetValue(key, out v))
		{
			return v;
		}
		return null;
	}
}
