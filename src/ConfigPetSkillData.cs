using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// A pet skill's name, text, icon and base bonuses, which ConfigPetSkill scales per level.
/// Numbers are held encoded and decoded on read; strings are plain.
/// </summary>
[ProtoContract]
public class ConfigPetSkillData : IBaseDataObject
{
	private int _SkillID;
	[ProtoMember(1)]
	public int SkillID {
		get { return DrarolixTools.DesValue(_SkillID); }
		set { _SkillID = DrarolixTools.EnValue(value); }
	}
	[ProtoMember(2)]
	public string Name;
	[ProtoMember(3)]
	public string Desc;
	[ProtoMember(4)]
	public string Icon;
	private float _BeanPercent;
	/// <summary>
	/// Base coin bonus in percent.
	/// </summary>
	[ProtoMember(5)]
	public float BeanPercent {
		get { return DrarolixTools.DesValue(_BeanPercent); }
		set { _BeanPercent = DrarolixTools.EnValue(value); }
	}
	private float _PointPercent;
	/// <summary>
	/// Base distance bonus in percent.
	/// </summary>
	[ProtoMember(6)]
	public float PointPercent {
		get { return DrarolixTools.DesValue(_PointPercent); }
		set { _PointPercent = DrarolixTools.EnValue(value); }
	}

	/// <summary>
	/// Null until CDNMgr.RegData loads the table from the config bundle. GetByKey needs map set
	/// first.
	/// </summary>
	public static ConfigPetSkillData[] datas;
	public static Dictionary<int, ConfigPetSkillData> map;

	/// <summary>
	/// The row whose SkillID is key, or null for an unknown key.
	/// </summary>
	public static ConfigPetSkillData GetByKey(int key)
	{
		ConfigPetSkillData v;
		if (map.TryGetValue(key, out v))
		{
			return v;
		}
		return null;
	}
}
