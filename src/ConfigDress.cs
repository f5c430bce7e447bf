using System.Collections.Generic;

/// <summary>
/// Outfits a character wears in the home scene, bought in the dressing room. A table written in
/// code like ConfigHomeDecorate (the config bundle holds no such table): numeric fields are stored
/// locked through DataLock and unlocked on each read. No rows are known, so the table is empty.
/// </summary>
public class ConfigDress : IBaseDataObject
{
	private int _dressid;
	/// <summary>
	/// Also the item id of the outfit in the player's items.
	/// </summary>
	public int DressId {
		get { return DataLock.Instance.getintUnLockedValue(_dressid); }
		set { _dressid = DataLock.Instance.getintLockedValue(value); }
	}
	private int _roleid;
	/// <summary>
	/// The character (elf id) the outfit fits.
	/// </summary>
	public int RoleId {
		get { return DataLock.Instance.getintUnLockedValue(_roleid); }
		set { _roleid = DataLock.Instance.getintLockedValue(value); }
	}
	/// <summary>
	/// The model the character wears with the outfit on.
	/// </summary>
	public string ModelPath { get; set; }
	private int _priceid;
	/// <summary>
	/// The currency item the outfit is paid with, and the amount.
	/// </summary>
	public int PriceId {
		get { return DataLock.Instance.getintUnLockedValue(_priceid); }
		set { _priceid = DataLock.Instance.getintLockedValue(value); }
	}
	private int _price;
	public int Price {
		get { return DataLock.Instance.getintUnLockedValue(_price); }
		set { _price = DataLock.Instance.getintLockedValue(value); }
	}
	private int _homeexp;
	/// <summary>
	/// Home experience granted when the outfit is bought; 0 for none.
	/// </summary>
	public int HomeExp {
		get { return DataLock.Instance.getintUnLockedValue(_homeexp); }
		set { _homeexp = DataLock.Instance.getintLockedValue(value); }
	}
	private int _specialskill;
	/// <summary>
	/// ConfigSkill key of the skill the outfit brings, whose description the dressing room shows.
	/// </summary>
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
