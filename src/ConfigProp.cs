/*
 * Describes one prop with ID, type, name, value, duration, art references, purchase price, weight
 * and upgrade cost, read by protobuf-net through members 1 to 16. Each int member is stored
 * through DrarolixTools.EnValue and returned through DesValue, while strings and bools are kept as
 * given. Rows are held in datas and indexed in map, which GetByKey reads.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;

[ProtoContract]
public class ConfigProp : IBaseDataObject
{
	/// <summary>
	/// Holds the EnValue form of the ID, so code inside this class should read ID rather than this
	/// field to get the value through DesValue.
	/// </summary>
	private int _ID;
	[ProtoMember(1)]
	public int ID {
		get {
			return DrarolixTools.DesValue(_ID);
		}
		set {
			_ID = DrarolixTools.EnValue(value);
		}
	}
	[ProtoMember(2)]
	public string PropType;
	private int _PropSubType;
	[ProtoMember(3)]
	public int PropSubType {
		get {
			return DrarolixTools.DesValue(_PropSubType);
		}
		set {
			_PropSubType = DrarolixTools.EnValue(value);
		}
	}
	[ProtoMember(4)]
	public string PropName;
	private int _PropValue;
	[ProtoMember(5)]
	public int PropValue {
		get {
			return DrarolixTools.DesValue(_PropValue);
		}
		set {
			_PropValue = DrarolixTools.EnValue(value);
		}
	}
	private int _PropLastTime;
	[ProtoMember(6)]
	public int PropLastTime {
		get {
			return DrarolixTools.DesValue(_PropLastTime);
		}
		set {
			_PropLastTime = DrarolixTools.EnValue(value);
		}
	}
	[ProtoMember(7)]
	public string PropIcon;
	[ProtoMember(8)]
	public string PropModel;
	[ProtoMember(9)]
	public bool OpeningProp;
	[ProtoMember(10)]
	public string PropDescrption;
	[ProtoMember(11)]
	public bool CanRandomGenerate;
	[ProtoMember(12)]
	public string BuyCurrencyType;
	private int _BuyCurrencyValue;
	[ProtoMember(13)]
	public int BuyCurrencyValue {
		get {
			return DrarolixTools.DesValue(_BuyCurrencyValue);
		}
		set {
			_BuyCurrencyValue = DrarolixTools.EnValue(value);
		}
	}
	private int _PropWeight;
	[ProtoMember(14)]
	public int PropWeight {
		get {
			return DrarolixTools.DesValue(_PropWeight);
		}
		set {
			_PropWeight = DrarolixTools.EnValue(value);
		}
	}
	private int _CharaacterPropIndex;
	[ProtoMember(15)]
	public int CharaacterPropIndex {
		get {
			return DrarolixTools.DesValue(_CharaacterPropIndex);
		}
		set {
			_CharaacterPropIndex = DrarolixTools.EnValue(value);
		}
	}
	private int _UpgradeCostItem;
	[ProtoMember(16)]
	public int UpgradeCostItem {
		get {
			return DrarolixTools.DesValue(_UpgradeCostItem);
		}
		set {
			_UpgradeCostItem = DrarolixTools.EnValue(value);
		}
	}
	/// <summary>
	/// Both start null and are never filled here; GetByKey throws if map is still null and returns
	/// null for a key with no row.
	/// </summary>
	public static ConfigProp[] datas;		 
	public static Dictionary<int, ConfigProp> map; 
	public static ConfigProp GetByKey(int key)
	{
		ConfigProp v;
		if (map.TryGetValue(key , out v)) {
		return v;
		}
	return null;
	}
}
