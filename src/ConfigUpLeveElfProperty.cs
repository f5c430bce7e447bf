/*
 * Defines a protobuf-net row of per-level elf bonuses and costs, plus a static table looked up by
 * key. Each numeric property calls the int or float overload of DrarolixTools on every get and
 * set, so the backing field only ever holds the encoded form. The attributes sit on the
 * properties, so protobuf-net reads values through the getters and writes them through the
 * setters. Stored data therefore carries the decoded numbers under tags 1 to 14.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

/// <summary>
/// Per-level bonus row for an elf. Every numeric field, floats included, goes through
/// DrarolixTools, so protobuf-net sees decoded values via the properties.
/// </summary>
[ProtoContract]
public class ConfigUpLeveElfProperty : IBaseDataObject
{
	private int _UID;

	/// <summary>
	/// UID, ElfID and ElfLevel are independent fields; no code here checks that they agree with one
	/// another or with the map key.
	/// </summary>
	[ProtoMember(1)]
	public int UID
	{
		get
		{
			return DrarolixTools.DesValue(this._UID);
		}
		set
		{
			this._UID = DrarolixTools.EnValue(value);
		}
	}

	private int _ElfID;

	[ProtoMember(2)]
	public int ElfID
	{
		get
		{
			return DrarolixTools.DesValue(this._ElfID);
		}
		set
		{
			this._ElfID = DrarolixTools.EnValue(value);
		}
	}

	private int _ElfLevel;

	[ProtoMember(3)]
	public int ElfLevel
	{
		get
		{
			return DrarolixTools.DesValue(this._ElfLevel);
		}
		set
		{
			this._ElfLevel = DrarolixTools.EnValue(value);
		}
	}

	/// <summary>
	/// Tags 4 to 11 and tag 14 are float, so they go through the float overloads and are written as
	/// 32-bit fixed values on the wire. Changing one to int would switch both the overload and the
	/// wire encoding, so existing data would no longer match.
	/// </summary>
	private float _LivePercent;

	[ProtoMember(4)]
	public float LivePercent
	{
		get
		{
			return DrarolixTools.DesValue(this._LivePercent);
		}
		set
		{
			this._LivePercent = DrarolixTools.EnValue(value);
		}
	}

	private float _AttackPercent;

	[ProtoMember(5)]
	public float AttackPercent
	{
		get
		{
			return DrarolixTools.DesValue(this._AttackPercent);
		}
		set
		{
			this._AttackPercent = DrarolixTools.EnValue(value);
		}
	}

	private float _BeanPercent;

	[ProtoMember(6)]
	public float BeanPercent
	{
		get
		{
			return DrarolixTools.DesValue(this._BeanPercent);
		}
		set
		{
			this._BeanPercent = DrarolixTools.EnValue(value);
		}
	}

	private float _PointPercent;

	[ProtoMember(7)]
	public float PointPercent
	{
		get
		{
			return DrarolixTools.DesValue(this._PointPercent);
		}
		set
		{
			this._PointPercent = DrarolixTools.EnValue(value);
		}
	}

	private float _MagnetTimeIncrease;

	[ProtoMember(8)]
	public float MagnetTimeIncrease
	{
		get
		{
			return DrarolixTools.DesValue(this._MagnetTimeIncrease);
		}
		set
		{
			this._MagnetTimeIncrease = DrarolixTools.EnValue(value);
		}
	}

	private float _HelmetTimeIncrease;

	[ProtoMember(9)]
	public float HelmetTimeIncrease
	{
		get
		{
			return DrarolixTools.DesValue(this._HelmetTimeIncrease);
		}
		set
		{
			this._HelmetTimeIncrease = DrarolixTools.EnValue(value);
		}
	}

	private float _FlightTimeIncrease;

	[ProtoMember(10)]
	public float FlightTimeIncrease
	{
		get
		{
			return DrarolixTools.DesValue(this._FlightTimeIncrease);
		}
		set
		{
			this._FlightTimeIncrease = DrarolixTools.EnValue(value);
		}
	}

	private float _DoubleCoinTimeIncrease;

	[ProtoMember(11)]
	public float DoubleCoinTimeIncrease
	{
		get
		{
			return DrarolixTools.DesValue(this._DoubleCoinTimeIncrease);
		}
		set
		{
			this._DoubleCoinTimeIncrease = DrarolixTools.EnValue(value);
		}
	}

	/// <summary>
	/// Tags 12 and 13 switch back to int, so their stored form comes from the int overloads, unlike
	/// the float fields around them.
	/// </summary>
	private int _CostId;

	[ProtoMember(12)]
	public int CostId
	{
		get
		{
			return DrarolixTools.DesValue(this._CostId);
		}
		set
		{
			this._CostId = DrarolixTools.EnValue(value);
		}
	}

	private int _CostValue;

	[ProtoMember(13)]
	public int CostValue
	{
		get
		{
			return DrarolixTools.DesValue(this._CostValue);
		}
		set
		{
			this._CostValue = DrarolixTools.EnValue(value);
		}
	}

	/// <summary>
	/// SuperTime takes tag 14 even though it comes after the cost fields. Tags need not follow
	/// declaration order, but each must stay unique within this contract.
	/// </summary>
	private float _SuperTime;

	[ProtoMember(14)]
	public float SuperTime
	{
		get
		{
			return DrarolixTools.DesValue(this._SuperTime);
		}
		set
		{
			this._SuperTime = DrarolixTools.EnValue(value);
		}
	}

	/// <summary>
	/// datas and map are static, so one table is shared by all code in the process.
	/// </summary>
	public static ConfigUpLeveElfProperty[] datas;

	public static Dictionary<int, ConfigUpLeveElfProperty> map;

	/// <summary>
	/// Looks up key in map alone and returns null on a miss. Nothing here ties the key to UID or to
	/// any other field of the row.
	/// </summary>
	public static ConfigUpLeveElfProperty GetByKey(int key)
	{
		ConfigUpLeveElfProperty result;
		if (ConfigUpLeveElfProperty.map.TryGetValue(key, out result))
		{
			return result;
		}
		return null;
	}
}
