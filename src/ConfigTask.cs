/*
 * Defines one task config row that protobuf-net reads and writes through its tagged members, plus
 * a static table of rows with lookup by key. Integer properties decode on get and re-encode on set
 * through DrarolixTools, while the strings and the bool are plain public fields. GetByKey reads
 * only map, so map must be assigned before it is called.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

/// <summary>
/// Config row for one task. Integer fields are stored only in the form returned by
/// DrarolixTools.EnValue and decoded on every read, so the backing fields must never be read or
/// written directly.
/// </summary>
[ProtoContract]
public class ConfigTask : IBaseDataObject
{
	private int _TaskID;

	/// <summary>
	/// Protobuf tag numbers identify members in stored data, so renumbering one makes existing data
	/// load into a different member.
	/// </summary>
	[ProtoMember(1)]
	public int TaskID
	{
		get
		{
			return DrarolixTools.DesValue(this._TaskID);
		}
		set
		{
			this._TaskID = DrarolixTools.EnValue(value);
		}
	}

	private int _TaskType;

	[ProtoMember(2)]
	public int TaskType
	{
		get
		{
			return DrarolixTools.DesValue(this._TaskType);
		}
		set
		{
			this._TaskType = DrarolixTools.EnValue(value);
		}
	}

	/// <summary>
	/// String fields skip DrarolixTools entirely and are serialized as they stand under their tags.
	/// </summary>
	[ProtoMember(3)]
	public string TaskName;

	private int _SortIndex;

	[ProtoMember(4)]
	public int SortIndex
	{
		get
		{
			return DrarolixTools.DesValue(this._SortIndex);
		}
		set
		{
			this._SortIndex = DrarolixTools.EnValue(value);
		}
	}

	[ProtoMember(5)]
	public string Description;

	private int _ConditionType;

	[ProtoMember(6)]
	public int ConditionType
	{
		get
		{
			return DrarolixTools.DesValue(this._ConditionType);
		}
		set
		{
			this._ConditionType = DrarolixTools.EnValue(value);
		}
	}

	[ProtoMember(7)]
	public string ConditionValue;

	private int _ConditionValue2;

	[ProtoMember(8)]
	public int ConditionValue2
	{
		get
		{
			return DrarolixTools.DesValue(this._ConditionValue2);
		}
		set
		{
			this._ConditionValue2 = DrarolixTools.EnValue(value);
		}
	}

	[ProtoMember(9)]
	public string GetPro;

	private int _TaskRewardId;

	[ProtoMember(10)]
	public int TaskRewardId
	{
		get
		{
			return DrarolixTools.DesValue(this._TaskRewardId);
		}
		set
		{
			this._TaskRewardId = DrarolixTools.EnValue(value);
		}
	}

	private int _TaskRewardNum;

	[ProtoMember(11)]
	public int TaskRewardNum
	{
		get
		{
			return DrarolixTools.DesValue(this._TaskRewardNum);
		}
		set
		{
			this._TaskRewardNum = DrarolixTools.EnValue(value);
		}
	}

	/// <summary>
	/// Addive is a plain bool with no encoding, like the string fields.
	/// </summary>
	[ProtoMember(12)]
	public bool Addive;

	[ProtoMember(13)]
	public string IconName;

	public static ConfigTask[] datas;

	/// <summary>
	/// Keyed by an int; nothing in this class assigns map or datas.
	/// </summary>
	public static Dictionary<int, ConfigTask> map;

	/// <summary>
	/// Returns the row under key, or null when key is absent; throws NullReferenceException if map
	/// is still null.
	/// </summary>
	public static ConfigTask GetByKey(int key)
	{
		ConfigTask result;
		if (ConfigTask.map.TryGetValue(key, out result))
		{
			return result;
		}
		return null;
	}
}
