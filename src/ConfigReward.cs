/*
 * Describes one reward row read by protobuf-net, with only RewardID passed through
 * DrarolixTools.EnValue and DesValue. The goods and option fields are kept as raw strings and are
 * left for callers to parse.
 */
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;

[ProtoContract]
public class ConfigReward : IBaseDataObject
{
	private int _RewardID;
	[ProtoMember(1)]
	public int RewardID {
		get {
			return DrarolixTools.DesValue(_RewardID);
		}
		set {
			_RewardID = DrarolixTools.EnValue(value);
		}
	}
	[ProtoMember(2)]
	public string RewardName;
	[ProtoMember(3)]
	public string content;
	[ProtoMember(4)]
	public string GoodsId;
	[ProtoMember(5)]
	public string GoodsNum;
	[ProtoMember(6)]
	public string GetPro;
	[ProtoMember(7)]
	public string option1;
	[ProtoMember(8)]
	public string option2;
	[ProtoMember(9)]
	public string option3;
	[ProtoMember(10)]
	public string option4;
	[ProtoMember(11)]
	public string option5;
	public static ConfigReward[] datas;		 
	public static Dictionary<int, ConfigReward> map; 
	/// <summary>
	/// Returns null for an unknown key but throws NullReferenceException if map is still null.
	/// </summary>
	public static ConfigReward GetByKey(int key)
	{
		ConfigReward v;
		if (map.TryGetValue(key , out v)) {
		return v;
		}
	return null;
	}
}
