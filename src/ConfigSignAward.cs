using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// Sign-in reward record read by protobuf-net. Records are looked up by key through map; datas and
/// map are both static and shared by every caller.
/// </summary>
[ProtoContract]
public class ConfigSignAward : IBaseDataObject
{
	private int _dayIndex;
	/// <summary>
	/// The member attribute sits on the property, not the backing field, so protobuf-net reads and
	/// writes the decoded day number. Only _dayIndex holds the DrarolixTools-encoded form in
	/// memory.
	/// </summary>
	[ProtoMember(1)]
	public int dayIndex {
		// Every read decodes again, so cache the value in a local when it is used in a loop.
		get { return DrarolixTools.DesValue(_dayIndex);}
		set { _dayIndex = DrarolixTools.EnValue(value);}
	}
	[ProtoMember(2)]
	public string Title;
	[ProtoMember(3)]
	public int[] GoodsId;
	[ProtoMember(4)]
	public int[] GoodsNum;
	[ProtoMember(5)]
	public string[] GoodsIcon;
	[ProtoMember(6)]
	public string Mark;
	[ProtoMember(7)]
	public string describe;

	/// <summary>
	/// Neither table is filled in this file. GetByKey depends on map having been assigned before
	/// its first call.
	/// </summary>
	public static ConfigSignAward[] datas;
	public static Dictionary<int,ConfigSignAward> map;
	/// <summary>
	/// Returns null for an unknown key. If map has never been assigned, TryGetValue throws
	/// NullReferenceException instead.
	/// </summary>
	public static ConfigSignAward GetByKey(int key)
	{
		 ConfigSignAward val;
		if(map.TryGetValue(key, out val))
		{
			return val;
		}
		return null;
	}
}
