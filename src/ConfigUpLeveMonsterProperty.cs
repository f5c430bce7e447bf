/*
 * Builds a fixed table of five boss challenge tiers in the static constructor and serves them by
 * tier level through GetByKey. Numeric properties keep their backing fields in the form returned
 * by DataLock.Instance and convert back on each read, while Desc and DiffDesc are plain
 * auto-properties. The static constructor runs once before the type is first used, so datas and
 * map are filled before GetByKey can run. DataLock.Instance must be usable at that point, because
 * every numeric setter in the constructor calls it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Boss challenge tier table built in code, with no protobuf attributes, so it is never loaded from
/// data. Values are masked through DataLock instead of DrarolixTools.
/// </summary>
public class ConfigUpLeveMonsterProperty : IBaseDataObject
{
	private int _monsterlevel;

	public int MonsterLevel
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue(this._monsterlevel);
		}
		set
		{
			this._monsterlevel = DataLock.Instance.getintLockedValue(value);
		}
	}

	/// <summary>
	/// Float fields use DataLock's float pair of methods, separate from the int pair that
	/// MonsterLevel uses.
	/// </summary>
	private float _livepercent;

	public float LivePercent
	{
		get
		{
			return DataLock.Instance.getfloatUnLockedValue(this._livepercent);
		}
		set
		{
			this._livepercent = DataLock.Instance.getfloatLockedValue(value);
		}
	}

	private float _attackpercent;

	public float AttackPercent
	{
		get
		{
			return DataLock.Instance.getfloatUnLockedValue(this._attackpercent);
		}
		set
		{
			this._attackpercent = DataLock.Instance.getfloatLockedValue(value);
		}
	}

	private float _scorepercent;

	public float ScorePercent
	{
		get
		{
			return DataLock.Instance.getfloatUnLockedValue(this._scorepercent);
		}
		set
		{
			this._scorepercent = DataLock.Instance.getfloatLockedValue(value);
		}
	}

	/// <summary>
	/// Desc and DiffDesc hold display text with no encoding.
	/// </summary>
	public string Desc { get; set; }

	public string DiffDesc { get; set; }

	public static ConfigUpLeveMonsterProperty[] datas;

	public static Dictionary<int, ConfigUpLeveMonsterProperty> map;

	/// <summary>
	/// If any call here throws, such as DataLock.Instance or a duplicate map key, the runtime
	/// raises TypeInitializationException and the type stays unusable for the rest of the process.
	/// </summary>
	static ConfigUpLeveMonsterProperty()
	{
		// The array size of 5 must match the number of tiers filled below; a sixth assignment
		// would throw IndexOutOfRangeException.
		ConfigUpLeveMonsterProperty.datas = new ConfigUpLeveMonsterProperty[5];
		ConfigUpLeveMonsterProperty.map = new Dictionary<int, ConfigUpLeveMonsterProperty>();
		ConfigUpLeveMonsterProperty.datas[0] = new ConfigUpLeveMonsterProperty();
		// MonsterLevel is set before map.Add because the key is read back through the getter, so
		// the map key is the decoded level, here 0.
		ConfigUpLeveMonsterProperty.datas[0].MonsterLevel = 0;
		// Percentages use a base of 100. LivePercent and AttackPercent stay at 100 in every tier,
		// and only ScorePercent rises.
		ConfigUpLeveMonsterProperty.datas[0].LivePercent = 100f;
		ConfigUpLeveMonsterProperty.datas[0].AttackPercent = 100f;
		ConfigUpLeveMonsterProperty.datas[0].ScorePercent = 100f;
		// Desc states ScorePercent minus 100 as a score gain, so 100 gives 0% here.
		ConfigUpLeveMonsterProperty.datas[0].Desc = "首领战积分增加0%";
		ConfigUpLeveMonsterProperty.datas[0].DiffDesc = "黑铁挑战";
		// map.Add throws on a duplicate level, so each tier needs a distinct MonsterLevel.
		ConfigUpLeveMonsterProperty.map.Add(ConfigUpLeveMonsterProperty.datas[0].MonsterLevel, ConfigUpLeveMonsterProperty.datas[0]);
		ConfigUpLeveMonsterProperty.datas[1] = new ConfigUpLeveMonsterProperty();
		ConfigUpLeveMonsterProperty.datas[1].MonsterLevel = 1;
		ConfigUpLeveMonsterProperty.datas[1].LivePercent = 100f;
		ConfigUpLeveMonsterProperty.datas[1].AttackPercent = 100f;
		// ScorePercent rises by 20 per tier: 120 at level 1 appears in Desc as a 20% gain.
		ConfigUpLeveMonsterProperty.datas[1].ScorePercent = 120f;
		ConfigUpLeveMonsterProperty.datas[1].Desc = "首领战积分增加20%";
		ConfigUpLeveMonsterProperty.datas[1].DiffDesc = "青铜挑战";
		ConfigUpLeveMonsterProperty.map.Add(ConfigUpLeveMonsterProperty.datas[1].MonsterLevel, ConfigUpLeveMonsterProperty.datas[1]);
		ConfigUpLeveMonsterProperty.datas[2] = new ConfigUpLeveMonsterProperty();
		ConfigUpLeveMonsterProperty.datas[2].MonsterLevel = 2;
		ConfigUpLeveMonsterProperty.datas[2].LivePercent = 100f;
		ConfigUpLeveMonsterProperty.datas[2].AttackPercent = 100f;
		ConfigUpLeveMonsterProperty.datas[2].ScorePercent = 140f;
		ConfigUpLeveMonsterProperty.datas[2].Desc = "首领战积分增加40%";
		ConfigUpLeveMonsterProperty.datas[2].DiffDesc = "白银挑战";
		ConfigUpLeveMonsterProperty.map.Add(ConfigUpLeveMonsterProperty.datas[2].MonsterLevel, ConfigUpLeveMonsterProperty.datas[2]);
		ConfigUpLeveMonsterProperty.datas[3] = new ConfigUpLeveMonsterProperty();
		ConfigUpLeveMonsterProperty.datas[3].MonsterLevel = 3;
		ConfigUpLeveMonsterProperty.datas[3].LivePercent = 100f;
		ConfigUpLeveMonsterProperty.datas[3].AttackPercent = 100f;
		ConfigUpLeveMonsterProperty.datas[3].ScorePercent = 160f;
		ConfigUpLeveMonsterProperty.datas[3].Desc = "首领战积分增加60%";
		ConfigUpLeveMonsterProperty.datas[3].DiffDesc = "黄金挑战";
		ConfigUpLeveMonsterProperty.map.Add(ConfigUpLeveMonsterProperty.datas[3].MonsterLevel, ConfigUpLeveMonsterProperty.datas[3]);
		ConfigUpLeveMonsterProperty.datas[4] = new ConfigUpLeveMonsterProperty();
		ConfigUpLeveMonsterProperty.datas[4].MonsterLevel = 4;
		ConfigUpLeveMonsterProperty.datas[4].LivePercent = 100f;
		ConfigUpLeveMonsterProperty.datas[4].AttackPercent = 100f;
		ConfigUpLeveMonsterProperty.datas[4].ScorePercent = 180f;
		ConfigUpLeveMonsterProperty.datas[4].Desc = "首领战积分增加80%";
		ConfigUpLeveMonsterProperty.datas[4].DiffDesc = "钻石挑战";
		// The last tier, level 4, has ScorePercent 180, matching the 80% in its Desc. Adding a
		// tier means enlarging the array, setting a new level and adding the tier to map in the
		// same order.
		ConfigUpLeveMonsterProperty.map.Add(ConfigUpLeveMonsterProperty.datas[4].MonsterLevel, ConfigUpLeveMonsterProperty.datas[4]);
	}

	/// <summary>
	/// Returns the tier for a level from 0 to 4, or null for any other key such as 5 or -1.
	/// </summary>
	public static ConfigUpLeveMonsterProperty GetByKey(int key)
	{
		ConfigUpLeveMonsterProperty result;
		if (ConfigUpLeveMonsterProperty.map.TryGetValue(key, out result))
		{
			return result;
		}
		return null;
	}
}
