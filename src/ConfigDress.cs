using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// Outfits a character wears in the home scene, bought in the dressing room. A table of the config
/// bundle: numeric fields are stored locked through DataLock and unlocked on each read.
/// </summary>
[ProtoContract]
public class ConfigDress : IBaseDataObject
{
	private int _dressid;
	/// <summary>
	/// Also the item id of the outfit in the player's items.
	/// </summary>
	[ProtoMember(1)]
	public int DressId {
		get { return DataLock.Instance.getintUnLockedValue(_dressid); }
		set { _dressid = DataLock.Instance.getintLockedValue(value); }
	}
	private int _roleid;
	/// <summary>
	/// The character (elf id) the outfit fits.
	/// </summary>
	[ProtoMember(2)]
	public int RoleId {
		get { return DataLock.Instance.getintUnLockedValue(_roleid); }
		set { _roleid = DataLock.Instance.getintLockedValue(value); }
	}
	/// <summary>
	/// The model the character wears with the outfit on.
	/// </summary>
	[ProtoMember(3)]
	public string ModelPath { get; set; }
	private int _priceid;
	/// <summary>
	/// The currency item the outfit is paid with, and the amount.
	/// </summary>
	[ProtoMember(4)]
	public int PriceId {
		get { return DataLock.Instance.getintUnLockedValue(_priceid); }
		set { _priceid = DataLock.Instance.getintLockedValue(value); }
	}
	private int _price;
	[ProtoMember(5)]
	public int Price {
		get { return DataLock.Instance.getintUnLockedValue(_price); }
		set { _price = DataLock.Instance.getintLockedValue(value); }
	}
	private int _homeexp;
	/// <summary>
	/// Home experience granted when the outfit is bought; 0 for none.
	/// </summary>
	[ProtoMember(6)]
	public int HomeExp {
		get { return DataLock.Instance.getintUnLockedValue(_homeexp); }
		set { _homeexp = DataLock.Instance.getintLockedValue(value); }
	}
	private int _specialskill;
	/// <summary>
	/// ConfigSkill key of the skill the outfit brings, whose description the dressing room shows.
	/// </summary>
	[ProtoMember(7)]
	public int SpecialSkill {
		get { return DataLock.Instance.getintUnLockedValue(_specialskill); }
		set { _specialskill = DataLock.Instance.getintLockedValue(value); }
	}

	public static ConfigDress[] datas = new ConfigDress[0];
	public static Dictionary<int, ConfigDress> map = new Dictionary<int, ConfigDress>();

	/// <summary>
	/// The outfit whose DressId is key, or null for an unknown key.
	/// </summary>
	public static ConfigDress GetByKey(int key)
	{
		ConfigDress config;
		if (map.TryGetValue(key, out config))
		{
			return config;
		}
		return null;
	}
}
