/*
 * Describes one purchasable product read by protobuf-net by member number. Its int and float
 * fields are stored through DrarolixTools.EnValue and read back through DesValue, and loaded rows
 * sit in the static datas array and in map, which GetByKey searches.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;

[ProtoContract]
public class ConfigProductInfo : IBaseDataObject
{
	private int _CostID;
	/// <summary>
	/// protobuf-net goes through the property, so it writes the DesValue result and deserializing
	/// runs EnValue again.
	/// </summary>
	[ProtoMember(1)]
	public int CostID {
		get {
			return DrarolixTools.DesValue(_CostID);
		}
		set {
			_CostID = DrarolixTools.EnValue(value);
		}
	}
	[ProtoMember(2)]
	public string CostName;
	private float _CostPrice;
	[ProtoMember(3)]
	public float CostPrice {
		get {
			return DrarolixTools.DesValue(_CostPrice);
		}
		set {
			_CostPrice = DrarolixTools.EnValue(value);
		}
	}
	private int _RewardID;
	[ProtoMember(4)]
	public int RewardID {
		get {
			return DrarolixTools.DesValue(_RewardID);
		}
		set {
			_RewardID = DrarolixTools.EnValue(value);
		}
	}
	[ProtoMember(5)]
	public string ProductId;
	private int _LimitTime;
	[ProtoMember(6)]
	public int LimitTime {
		get {
			return DrarolixTools.DesValue(_LimitTime);
		}
		set {
			_LimitTime = DrarolixTools.EnValue(value);
		}
	}
	private int _OperationRewardID;
	[ProtoMember(7)]
	public int OperationRewardID {
		get {
			return DrarolixTools.DesValue(_OperationRewardID);
		}
		set {
			_OperationRewardID = DrarolixTools.EnValue(value);
		}
	}
	public static ConfigProductInfo[] datas;		 
	/// <summary>
	/// Starts null, so GetByKey throws NullReferenceException if called before map is assigned.
	/// </summary>
	public static Dictionary<int, ConfigProductInfo> map; 
	public static ConfigProductInfo GetByKey(int key)
	{
		ConfigProductInfo v;
		if (map.TryGetValue(key , out v)) {
		return v;
		}
	return null;
	}
}
