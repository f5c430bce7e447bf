using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// Items of the home scene: furniture choices that ConfigHomeDecorate slots list, food, milk and
/// medicine. Numbers are held encoded and decoded on read; strings are plain.
/// </summary>
[ProtoContract]
public class ConfigHomeItem : IBaseDataObject
{
	private int _ItemId;
	[ProtoMember(1)]
	public int ItemId {
		get { return DrarolixTools.DesValue(_ItemId); }
		set { _ItemId = DrarolixTools.EnValue(value); }
	}
	private int _Type;
	/// <summary>
	/// The kind of home item, a HOME_ITEM_TYPE: decoration, food or medicine.
	/// </summary>
	[ProtoMember(2)]
	public int Type {
		get { return DrarolixTools.DesValue(_Type); }
		set { _Type = DrarolixTools.EnValue(value); }
	}
	/// <summary>
	/// Prefab name under Prefabs/Home/&lt;room&gt;/.
	/// </summary>
	[ProtoMember(3)]
	public string Model;
	/// <summary>
	/// Night prefab; empty when the day model serves at night too.
	/// </summary>
	[ProtoMember(4)]
	public string NightModel;
	private int _PriceId;
	/// <summary>
	/// The item paid with (a currency item id).
	/// </summary>
	[ProtoMember(5)]
	public int PriceId {
		get { return DrarolixTools.DesValue(_PriceId); }
		set { _PriceId = DrarolixTools.EnValue(value); }
	}
	private int _Price;
	[ProtoMember(6)]
	public int Price {
		get { return DrarolixTools.DesValue(_Price); }
		set { _Price = DrarolixTools.EnValue(value); }
	}
	private int _NeedHomeLevel;
	/// <summary>
	/// Home level from which a decoration can be bought without unlocking it.
	/// </summary>
	[ProtoMember(7)]
	public int NeedHomeLevel {
		get { return DrarolixTools.DesValue(_NeedHomeLevel); }
		set { _NeedHomeLevel = DrarolixTools.EnValue(value); }
	}
	private float _MultipleExp;
	/// <summary>
	/// Home experience multiplier a decoration adds, e.g. 0.2; 0 for none.
	/// </summary>
	[ProtoMember(8)]
	public float MultipleExp {
		get { return DrarolixTools.DesValue(_MultipleExp); }
		set { _MultipleExp = DrarolixTools.EnValue(value); }
	}

	/// <summary>
	/// Null until CDNMgr.RegData loads the table from the config bundle. GetByKey needs map set
	/// first.
	/// </summary>
	public static ConfigHomeItem[] datas;
	public static Dictionary<int, ConfigHomeItem> map;

	/// <summary>
	/// The row whose ItemId is key, or null for an unknown key.
	/// </summary>
	public static ConfigHomeItem GetByKey(int key)
	{
		ConfigHomeItem v;
		if (map.TryGetValue(key, out v))
		{
			return v;
		}
		return null;
	}
}
