/*
 * Defines a tip row of id, type and text for protobuf-net, keeping id and type encoded through
 * DrarolixTools and decoding them on each read, with a static map for lookup by key.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

[ProtoContract]
public class ConfigTips : IBaseDataObject
{
	private int _id;

	[ProtoMember(1)]
	public int id
	{
		get
		{
			return DrarolixTools.DesValue(this._id);
		}
		set
		{
			this._id = DrarolixTools.EnValue(value);
		}
	}

	private int _type;

	[ProtoMember(2)]
	public int type
	{
		get
		{
			return DrarolixTools.DesValue(this._type);
		}
		set
		{
			this._type = DrarolixTools.EnValue(value);
		}
	}

	[ProtoMember(3)]
	public string text;

	public static ConfigTips[] datas;

	public static Dictionary<int, ConfigTips> map;

	/// <summary>
	/// Returns null for an unknown key; map must be assigned first, or this throws.
	/// </summary>
	public static ConfigTips GetByKey(int key)
	{
		ConfigTips result;
		if (ConfigTips.map.TryGetValue(key, out result))
		{
			return result;
		}
		return null;
	}
}
