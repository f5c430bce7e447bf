/*
 * Defines three protobuf-serialized config record types, each keyed by an int with one or two
 * string fields. Each type keeps static datas and map fields assigned outside these classes, and
 * GetByKey reads only map, so map must be filled before any lookup.
 */
using ProtoBuf;
[ProtoContract]
public class ConfigGameConfig : IBaseDataObject
{
	/// <summary>
	/// Holds the key only as returned by DrarolixTools.EnValue; read and write it through ID, which
	/// applies DesValue and EnValue.
	/// </summary>
	private int _ID;
	[ProtoMember(1)]
	public int ID { get {return DrarolixTools.DesValue(_ID);} set {_ID = DrarolixTools.EnValue(value);} }
	// 早晨通知
	[ProtoMember(2)]
	public string NotificationMorning;
	// 下午通知
	[ProtoMember(3)]
	public string NotificationAfternoon;
	public static ConfigGameConfig[] datas;	// 所有的数据
	public static System.Collections.Generic.Dictionary<int, ConfigGameConfig> map;	// 根据unique id存储的所有数据

	public static ConfigGameConfig GetByKey(int key)		// 根据unique字段取数据
	{
		ConfigGameConfig result;
		// A missing key yields null instead of throwing.
		return map.TryGetValue(key, out result) ? result : null;
	}
}
[ProtoContract]
public class ConfigGiftBgName : IBaseDataObject
{
	/// <summary>
	/// Stored through EnValue like the other keys, so only the GiftName property gives the plain
	/// value.
	/// </summary>
	private int _GiftName;
	[ProtoMember(1)]
	public int GiftName { get {return DrarolixTools.DesValue(_GiftName);} set {_GiftName = DrarolixTools.EnValue(value);} }
	// 背景贴图名字
	[ProtoMember(2)]
	public string BackgroundName;
	public static ConfigGiftBgName[] datas;	// 所有的数据
	public static System.Collections.Generic.Dictionary<int, ConfigGiftBgName> map;	// 根据unique id存储的所有数据

	public static ConfigGiftBgName GetByKey(int key)		// 根据unique字段取数据
	{
		ConfigGiftBgName result;
		// Returns null for an absent key.
		return map.TryGetValue(key, out result) ? result : null;
	}
}
[ProtoContract]
public class ConfigGuide : IBaseDataObject
{
	private int _ID;
	[ProtoMember(1)]
	public int ID { get {return DrarolixTools.DesValue(_ID);} set {_ID = DrarolixTools.EnValue(value);} }
	// 音效
	[ProtoMember(2)]
	public string sound;
	// 讲述
	[ProtoMember(3)]
	public string introduction;
	public static ConfigGuide[] datas;	// 所有的数据
	public static System.Collections.Generic.Dictionary<int, ConfigGuide> map;	// 根据unique id存储的所有数据

	public static ConfigGuide GetByKey(int key)		// 根据unique字段取数据
	{
		ConfigGuide result;
		// Returns null for an absent key.
		return map.TryGetValue(key, out result) ? result : null;
	}
}
