using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// One level of a pet skill: one row per SkillID and ElfLevel (the pet's level), with the price
/// of reaching that level and the level's bonus percentages. The number of rows of a SkillID is
/// the pet's top level. Numbers are held encoded and decoded on read.
/// </summary>
[ProtoContract]
public class ConfigPetSkill : IBaseDataObject
{
	private int _ID;
	[ProtoMember(1)]
	public int ID {
		get { return DrarolixTools.DesValue(_ID); }
		set { _ID = DrarolixTools.EnValue(value); }
	}
	private int _SkillID;
	[ProtoMember(2)]
	public int SkillID {
		get { return DrarolixTools.DesValue(_SkillID); }
		set { _SkillID = DrarolixTools.EnValue(value); }
	}
	private int _ElfLevel;
	[ProtoMember(3)]
	public int ElfLevel {
		get { return DrarolixTools.DesValue(_ElfLevel); }
		set { _ElfLevel = DrarolixTools.EnValue(value); }
	}
	private int _CostId;
	/// <summary>
	/// The item paid to upgrade to this level.
	/// </summary>
	[ProtoMember(4)]
	public int CostId {
		get { return DrarolixTools.DesValue(_CostId); }
		set { _CostId = DrarolixTools.EnValue(value); }
	}
	private int _CostValue;
	[ProtoMember(5)]
	public int CostValue {
		get { return DrarolixTools.DesValue(_CostValue); }
		set { _CostValue = DrarolixTools.EnValue(value); }
	}
	private float _BeanPercent;
	/// <summary>
	/// Percent of the skill's base BeanPercent at this level, e.g. 150.
	/// </summary>
	[ProtoMember(6)]
	public float BeanPercent {
		get { return DrarolixTools.DesValue(_BeanPercent); }
		set { _BeanPercent = DrarolixTools.EnValue(value); }
	}
	private float _PointPercent;
	/// <summary>
	/// Percent of the skill's base PointPercent at this level.
	/// </summary>
	[ProtoMember(7)]
	public float PointPercent {
		get { return DrarolixTools.DesValue(_PointPercent); }
		set { _PointPercent = DrarolixTools.EnValue(value); }
	}

	/// <summary>
	/// Null until CDNMgr.RegData loads the table from the config bundle; PetManager waits for that.
	/// </summary>
	public static ConfigPetSkill[] datas;
	public static Dictionary<int, ConfigPetSkill> map;
}
