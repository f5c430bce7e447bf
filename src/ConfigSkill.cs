/*
 * Holds a fixed, compiled-in table of skill definitions and a lookup by id over that table.
 * Integer and float properties are stored through DataLock.Instance: values are encoded on set and
 * decoded on get, while string properties are kept as plain text. When the type is initialized,
 * the static datas array is built first, and each row's setters encode its values as they run. The
 * static constructor then copies each row into map under the id that the SkillId getter returns.
 * GetByKey reads only from map and returns null for an unknown id, and DataLock.Instance must
 * already be usable when the type is first touched.
 */
using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// One skill definition row. Numeric fields hold encoded values, so code that reads the private
/// fields directly, bypassing the properties, gets the encoded numbers rather than the real ones.
/// </summary>
public class ConfigSkill : IBaseDataObject
{
	/// <summary>
	/// Holds the value produced by getintLockedValue, not the id itself, so it should be accessed
	/// only through SkillId.
	/// </summary>
	private int _skillid;
	/// <summary>
	/// Each read and each write calls DataLock.Instance, including the writes made by the datas
	/// initializer during type initialization. A failure in DataLock at that point would therefore
	/// make the whole ConfigSkill type unusable.
	/// </summary>
	public int SkillId {
		get { return DataLock.Instance.getintUnLockedValue(_skillid);}
		set { _skillid = DataLock.Instance.getintLockedValue(value);}
	}
	private int _skillfaction;
	public int SkillFaction {
		get { return DataLock.Instance.getintUnLockedValue(_skillfaction);}
		set { _skillfaction = DataLock.Instance.getintLockedValue(value);}
	}
	private int _skillcategories;
	public int SkillCategories {
		get { return DataLock.Instance.getintUnLockedValue(_skillcategories);}
		set { _skillcategories = DataLock.Instance.getintLockedValue(value);}
	}
	/// <summary>
	/// Strings are not passed through DataLock. Only the int and float properties use the
	/// locked/unlocked pair.
	/// </summary>
	public string SkillName{ get; set;}
	public string SkillDescribe{ get; set;}
	/// <summary>
	/// Float properties use the float variants getfloatLockedValue and getfloatUnLockedValue,
	/// matching the int variants used by the integer properties.
	/// </summary>
	private float _skillnum;
	public float SkillNum {
		get { return DataLock.Instance.getfloatUnLockedValue(_skillnum);}
		set { _skillnum = DataLock.Instance.getfloatLockedValue(value);}
	}
	public string IconId{ get; set;}
	private int _skillcd;
	public int SkillCD {
		get { return DataLock.Instance.getintUnLockedValue(_skillcd);}
		set { _skillcd = DataLock.Instance.getintLockedValue(value);}
	}
	private int _incidentaleffect;
	public int IncidentalEffect {
		get { return DataLock.Instance.getintUnLockedValue(_incidentaleffect);}
		set { _incidentaleffect = DataLock.Instance.getintLockedValue(value);}
	}
	private float _effectprobability;
	public float EffectProbability {
		get { return DataLock.Instance.getfloatUnLockedValue(_effectprobability);}
		set { _effectprobability = DataLock.Instance.getfloatLockedValue(value);}
	}
	private float _effecttime;
	public float EffectTime {
		get { return DataLock.Instance.getfloatUnLockedValue(_effecttime);}
		set { _effecttime = DataLock.Instance.getfloatLockedValue(value);}
	}
	private float _effectvalue;
	public float EffectValue {
		get { return DataLock.Instance.getfloatUnLockedValue(_effectvalue);}
		set { _effectvalue = DataLock.Instance.getfloatLockedValue(value);}
	}
	public string CastEffcetId{ get; set;}
	public string BallisticEffcetId{ get; set;}
	public string HitEffcetId{ get; set;}
	private int _skilltype;
	public int SkillType {
		get { return DataLock.Instance.getintUnLockedValue(_skilltype);}
		set { _skilltype = DataLock.Instance.getintLockedValue(value);}
	}
	public string SoundId{ get; set;}

	/// <summary>
	/// Each object initializer runs the property setters, so every value is encoded at the moment
	/// its row is built. The array has 29 rows, and the static constructor addresses them by
	/// hard-coded index 0 to 28. If rows are added, the Add list must grow, or the new rows never
	/// reach map. If rows are removed, datas[28] throws IndexOutOfRangeException during type
	/// initialization.
	/// </summary>
	public static ConfigSkill[] datas = new ConfigSkill[]
	{
		new ConfigSkill {
			// SkillId values must stay distinct across rows. map.Add throws on a duplicate key,
			// and that exception would escape the static constructor.
			SkillId = 1000001,
			SkillFaction = 5,
			SkillCategories = 2,
			SkillName="废弃",
			SkillDescribe="废弃",
			SkillNum=0f,
			IconId="",
			SkillCD=0,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 1000002,
			SkillFaction = 5,
			SkillCategories = 2,
			SkillName="强化磁铁",
			SkillDescribe="磁铁生效中赛尔币*2",
			SkillNum=2f,
			IconId="skill_qhct",
			SkillCD=0,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 1000003,
			SkillFaction = 5,
			SkillCategories = 2,
			SkillName="强化护盾",
			SkillDescribe="护盾持续+50%",
			SkillNum=0.5f,
			IconId="skill_qhhd",
			SkillCD=0,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 1000004,
			SkillFaction = 5,
			SkillCategories = 2,
			SkillName="积分强化",
			SkillDescribe="结算积分+10%",
			SkillNum=0.1f,
			IconId="skill_qhjf",
			SkillCD=0,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 1000005,
			SkillFaction = 5,
			SkillCategories = 2,
			SkillName="意外惊喜",
			SkillDescribe="每500m产生多倍道具",
			SkillNum=500f,
			IconId="skill_ywjx",
			SkillCD=0,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 1000006,
			SkillFaction = 5,
			SkillCategories = 2,
			SkillName="幻影锁链",
			SkillDescribe="概率消除障碍产生金币",
			SkillNum=300f,
			IconId="skill_hysl",
			SkillCD=0,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 1000007,
			SkillFaction = 5,
			SkillCategories = 2,
			SkillName="获取春节红包",
			SkillDescribe="获取春节红包",
			SkillNum=0f,
			IconId="",
			SkillCD=0,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 1000008,
			SkillFaction = 5,
			SkillCategories = 0,
			SkillName="无敌飞行",
			SkillDescribe="概率无敌飞行一段时间",
			SkillNum=500f,
			IconId="skill_wdfx",
			SkillCD=0,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300101,
			SkillFaction = 3,
			SkillCategories = 1,
			SkillName="极电千鸟",
			SkillDescribe="造成110%雷系伤害",
			SkillNum=1.1f,
			IconId="skill_jdqn",
			SkillCD=1,
			IncidentalEffect=1,
			EffectProbability=1f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="Prefabs/Battle/Bullet",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300201,
			SkillFaction = 4,
			SkillCategories = 1,
			SkillName="石破天惊",
			SkillDescribe="造成115%物理伤害",
			SkillNum=1.15f,
			IconId="skill_sptj",
			SkillCD=1,
			IncidentalEffect=3,
			EffectProbability=0.05f,
			EffectTime=1f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="Prefabs/Battle/Bullet",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300301,
			SkillFaction = 1,
			SkillCategories = 1,
			SkillName="量子绝灭波",
			SkillDescribe="造成120%暗影伤害",
			SkillNum=1.2f,
			IconId="skill_lzmjb",
			SkillCD=1,
			IncidentalEffect=2,
			EffectProbability=0.1f,
			EffectTime=2f,
			EffectValue=0.05f,
			CastEffcetId="",
			BallisticEffcetId="Prefabs/Battle/Bullet",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300401,
			SkillFaction = 1,
			SkillCategories = 1,
			SkillName="夜魔之球",
			SkillDescribe="造成115%暗影伤害",
			SkillNum=1.15f,
			IconId="skill_ymzq",
			SkillCD=1,
			IncidentalEffect=4,
			EffectProbability=1f,
			EffectTime=0f,
			EffectValue=0.2f,
			CastEffcetId="",
			BallisticEffcetId="Prefabs/Battle/Bullet",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 5000101,
			SkillFaction = 4,
			SkillCategories = 1,
			SkillName="宠物攻击",
			SkillDescribe="造成100%物理伤害",
			SkillNum=1f,
			IconId="skill_pet_attack",
			SkillCD=1,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="Prefabs/Battle/Bullet",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300102,
			SkillFaction = 3,
			SkillCategories = 1,
			SkillName="真·瞬雷天闪",
			SkillDescribe="造成120%雷系伤害",
			SkillNum=1.2f,
			IconId="skill_jdqn",
			SkillCD=1,
			IncidentalEffect=1,
			EffectProbability=1f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="Prefabs/Battle/Bullet",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300202,
			SkillFaction = 4,
			SkillCategories = 1,
			SkillName="光子力射线",
			SkillDescribe="造成125%物理伤害",
			SkillNum=1.25f,
			IconId="skill_sptj",
			SkillCD=1,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="Prefabs/Battle/Bullet",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300302,
			SkillFaction = 1,
			SkillCategories = 1,
			SkillName="混沌幻化灭影",
			SkillDescribe="造成130%暗影伤害",
			SkillNum=1.3f,
			IconId="skill_lzmjb",
			SkillCD=1,
			IncidentalEffect=2,
			EffectProbability=0.1f,
			EffectTime=2f,
			EffectValue=0.05f,
			CastEffcetId="",
			BallisticEffcetId="Prefabs/Battle/Bullet",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300402,
			SkillFaction = 1,
			SkillCategories = 1,
			SkillName="邪神之怒",
			SkillDescribe="造成125%暗影伤害",
			SkillNum=1.25f,
			IconId="skill_ymzq",
			SkillCD=1,
			IncidentalEffect=4,
			EffectProbability=1f,
			EffectTime=0f,
			EffectValue=0.2f,
			CastEffcetId="",
			BallisticEffcetId="Prefabs/Battle/Bullet",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300501,
			SkillFaction = 4,
			SkillCategories = 1,
			SkillName="红月灭魂击",
			SkillDescribe="造成130%暗影伤害",
			SkillNum=1.3f,
			IconId="skill_ymzq",
			SkillCD=1,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="Prefabs/Battle/Bullet",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300502,
			SkillFaction = 4,
			SkillCategories = 1,
			SkillName="真·红月灭魂击",
			SkillDescribe="造成135%暗影伤害",
			SkillNum=1.35f,
			IconId="skill_ymzq",
			SkillCD=1,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="Prefabs/Battle/Bullet",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300601,
			SkillFaction = 2,
			SkillCategories = 1,
			SkillName="光线攻击",
			SkillDescribe="造成140%光系伤害",
			SkillNum=1.4f,
			IconId="skill_ymzq",
			SkillCD=1,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300701,
			SkillFaction = 5,
			SkillCategories = 1,
			SkillName="二段跳",
			SkillDescribe="在技能时间内可连续跳跃两次",
			SkillNum=0f,
			IconId="icon_jn3",
			SkillCD=10,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=5f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=1,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300801,
			SkillFaction = 5,
			SkillCategories = 1,
			SkillName="无敌冲锋",
			SkillDescribe="用你的大脑袋！在技能时间内直接用脑袋撞击破坏障碍物！",
			SkillNum=3f,
			IconId="icon_jn1",
			SkillCD=10,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=5f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=2,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3300901,
			SkillFaction = 5,
			SkillCategories = 1,
			SkillName="双倍金币",
			SkillDescribe="在技能时间内收集到的金币数量翻倍！",
			SkillNum=2f,
			IconId="icon_jn2",
			SkillCD=10,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=5f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=3,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3301001,
			SkillFaction = 5,
			SkillCategories = 1,
			SkillName="高分达人",
			SkillDescribe="在技能时间内可得到更多分数！",
			SkillNum=2f,
			IconId="icon_jn4",
			SkillCD=10,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=5f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=4,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3301101,
			SkillFaction = 5,
			SkillCategories = 2,
			SkillName="海盗时装",
			SkillDescribe="每局获得金币增加10%",
			SkillNum=0.1f,
			IconId="",
			SkillCD=10,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=5f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=1,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3301201,
			SkillFaction = 5,
			SkillCategories = 2,
			SkillName="美国队长",
			SkillDescribe="开局立即行驶“超级飞行器”",
			SkillNum=1f,
			IconId="",
			SkillCD=10,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=5f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=2,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3301301,
			SkillFaction = 5,
			SkillCategories = 2,
			SkillName="加菲大圣",
			SkillDescribe="每局首次复活免费",
			SkillNum=1f,
			IconId="",
			SkillCD=10,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=5f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=3,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 3301401,
			SkillFaction = 5,
			SkillCategories = 2,
			SkillName="运动达人",
			SkillDescribe="每局获得分数增加50%",
			SkillNum=0.5f,
			IconId="",
			SkillCD=10,
			IncidentalEffect=1,
			EffectProbability=0f,
			EffectTime=5f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=4,
			SoundId="",
		},
		new ConfigSkill {
			SkillId = 0,
			SkillFaction = 0,
			SkillCategories = 0,
			SkillName="",
			SkillDescribe="",
			SkillNum=0f,
			IconId="",
			SkillCD=0,
			IncidentalEffect=0,
			EffectProbability=0f,
			EffectTime=0f,
			EffectValue=0f,
			CastEffcetId="",
			BallisticEffcetId="",
			HitEffcetId="",
			SkillType=0,
			SoundId="",
		},
	};
	/// <summary>
	/// Static field initializers run in textual order before the static constructor body. So when
	/// the Adds run, datas is fully built and map is an empty dictionary.
	/// </summary>
	public static Dictionary<int,ConfigSkill> map=new Dictionary<int, ConfigSkill>();
	/// <summary>
	/// Runs once per application domain, before the first use of a static member or the first
	/// instance creation outside this initialization. If it throws, for example on a duplicate id,
	/// every later use of ConfigSkill raises TypeInitializationException.
	/// </summary>
	static ConfigSkill()
	{
		// The key comes from the SkillId getter, so it is the decoded id: row 0 is stored under
		// 1000001, not under the encoded field value. This is why GetByKey can be called with
		// plain ids.
		map.Add(datas[0].SkillId,datas[0]);
		map.Add(datas[1].SkillId,datas[1]);
		map.Add(datas[2].SkillId,datas[2]);
		map.Add(datas[3].SkillId,datas[3]);
		map.Add(datas[4].SkillId,datas[4]);
		map.Add(datas[5].SkillId,datas[5]);
		map.Add(datas[6].SkillId,datas[6]);
		map.Add(datas[7].SkillId,datas[7]);
		map.Add(datas[8].SkillId,datas[8]);
		map.Add(datas[9].SkillId,datas[9]);
		map.Add(datas[10].SkillId,datas[10]);
		map.Add(datas[11].SkillId,datas[11]);
		map.Add(datas[12].SkillId,datas[12]);
		map.Add(datas[13].SkillId,datas[13]);
		map.Add(datas[14].SkillId,datas[14]);
		map.Add(datas[15].SkillId,datas[15]);
		map.Add(datas[16].SkillId,datas[16]);
		map.Add(datas[17].SkillId,datas[17]);
		map.Add(datas[18].SkillId,datas[18]);
		map.Add(datas[19].SkillId,datas[19]);
		map.Add(datas[20].SkillId,datas[20]);
		map.Add(datas[21].SkillId,datas[21]);
		map.Add(datas[22].SkillId,datas[22]);
		map.Add(datas[23].SkillId,datas[23]);
		map.Add(datas[24].SkillId,datas[24]);
		map.Add(datas[25].SkillId,datas[25]);
		map.Add(datas[26].SkillId,datas[26]);
		map.Add(datas[27].SkillId,datas[27]);
		// The last row has SkillId 0, so key 0 is present in map and GetByKey(0) finds that
		// all-zero row instead of returning null.
		map.Add(datas[28].SkillId,datas[28]);
	}
	/// <summary>
	/// Does a single dictionary lookup and returns the stored row object itself. ConfigSkill is a
	/// class, so setting a property on the result also changes the same row in datas. Example:
	/// GetByKey(3300301) returns datas[10], whose SkillNum reads back as 1.2, while GetByKey(42)
	/// returns null.
	/// </summary>
	public static ConfigSkill GetByKey(int key)
	{
		 // Receives the row when TryGetValue succeeds, and is left null when it does not.
		 ConfigSkill val;
		// TryGetValue avoids the KeyNotFoundException that the map[key] indexer would throw for an
		// id not in the table.
		if(map.TryGetValue(key, out val))
		{
			return val;
		}
		// Callers must handle null for any id missing from the table. Ids 0 to 28 are not row
		// positions here; apart from 0, they are not keys either.
		return null;
	}
}
