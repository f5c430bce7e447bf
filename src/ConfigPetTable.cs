using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// One pet: its model, its skill (rows of ConfigPetSkillData and ConfigPetSkill), its unlock
/// price and the seconds it adds to the power-ups of the character it runs with. Numbers are held
/// encoded and decoded on read; strings are plain.
/// </summary>
[ProtoContract]
public class ConfigPet : IBaseDataObject
{
	private int _PetId;
	[ProtoMember(1)]
	public int PetId {
		get { return DrarolixTools.DesValue(_PetId); }
		set { _PetId = DrarolixTools.EnValue(value); }
	}
	[ProtoMember(2)]
	public string PetName;
	/// <summary>
	/// Resources path of the pet's prefab.
	/// </summary>
	[ProtoMember(3)]
	public string Model;
	private int _SkillId;
	/// <summary>
	/// Key of ConfigPetSkillData and the SkillID of its ConfigPetSkill level rows.
	/// </summary>
	[ProtoMember(4)]
	public int SkillId {
		get { return DrarolixTools.DesValue(_SkillId); }
		set { _SkillId = DrarolixTools.EnValue(value); }
	}
	private int _UnlockID;
	/// <summary>
	/// The item paid to unlock the pet.
	/// </summary>
	[ProtoMember(5)]
	public int UnlockID {
		get { return DrarolixTools.DesValue(_UnlockID); }
		set { _UnlockID = DrarolixTools.EnValue(value); }
	}
	private int _UnlockValue;
	[ProtoMember(6)]
	public int UnlockValue {
		get { return DrarolixTools.DesValue(_UnlockValue); }
		set { _UnlockValue = DrarolixTools.EnValue(value); }
	}
	private float _MagnetTime;
	[ProtoMember(7)]
	public float MagnetTime {
		get { return DrarolixTools.DesValue(_MagnetTime); }
		set { _MagnetTime = DrarolixTools.EnValue(value); }
	}
	private float _HelmetTime;
	[ProtoMember(8)]
	public float HelmetTime {
		get { return DrarolixTools.DesValue(_HelmetTime); }
		set { _HelmetTime = DrarolixTools.EnValue(value); }
	}
	private float _FlightTime;
	[ProtoMember(9)]
	public float FlightTime {
		get { return DrarolixTools.DesValue(_FlightTime); }
		set { _FlightTime = DrarolixTools.EnValue(value); }
	}
	private float _DoubleCoinTime;
	[ProtoMember(10)]
	public float DoubleCoinTime {
		get { return DrarolixTools.DesValue(_DoubleCoinTime); }
		set { _DoubleCoinTime = DrarolixTools.EnValue(value); }
	}

	/// <summary>
	/// Null until CDNMgr.RegData loads the table from the config bundle; PetManager waits for that.
	/// GetByKey needs map set first.
	/// </summary>
	public static ConfigPet[] datas;
	public static Dictionary<int, ConfigPet> map;

	/// <summary>
	/// The row whose PetId is key, or null for an unknown key.
	/// </summary>
	public static ConfigPet GetByKey(int key)
	{
		ConfigPet v;
		if (map.TryGetValue(key, out v))
		{
			return v;
		}
		return null;
	}
}
