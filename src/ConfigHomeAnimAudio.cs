/*
 * Holds a fixed table of 28 rows, each pairing an animation name with an audio name and a frame
 * number, built once by the static constructor the first time the type is used. The constructor
 * fills datas in ID order and adds each row to map under its ID, so callers can walk every row
 * through datas or fetch one by ID through GetByKey. ID and Frame store their values through
 * DataLock.Instance, so that singleton must be usable when the constructor runs.
 */
using System.Collections.Generic;

public class ConfigHomeAnimAudio : IBaseDataObject
{
	/// <summary>
	/// Holds the result of getintLockedValue rather than the assigned ID; read it only through ID,
	/// whose getter passes it back through getintUnLockedValue.
	/// </summary>
	private int _id;
	public int ID{ 
		get{ return DataLock.Instance.getintUnLockedValue(_id); } 
		set{ _id = DataLock.Instance.getintLockedValue(value); } 
	}
	public string AnimName{ get; set; }
	public string AudioName{ get; set; }
	/// <summary>
	/// Stored the same locked way as _id; most rows use 0, and row ID 14 is the only row here with
	/// a non-zero value, 45.
	/// </summary>
	private int _frame;
	public int Frame{ 
		get{ return DataLock.Instance.getintUnLockedValue(_frame); } 
		set{ _frame = DataLock.Instance.getintLockedValue(value); } 
	}
	
	/// <summary>
	/// Rows in ID order; in this table datas[i].ID is i + 1, so datas[0] is ID 1 and datas[27] is
	/// ID 28.
	/// </summary>
	public static ConfigHomeAnimAudio[] datas;
	/// <summary>
	/// Keyed by the unlocked ID, because map.Add reads the ID getter rather than the stored field.
	/// </summary>
	public static Dictionary<int,ConfigHomeAnimAudio> map;

	/// <summary>
	/// Returns null instead of throwing for an unknown key, e.g. 0 or 29, so callers must check the
	/// result; C# runs the static constructor before this method's first call, so map is filled by
	/// then.
	/// </summary>
	public static ConfigHomeAnimAudio GetByKey(int key)
	{
		ConfigHomeAnimAudio config;
		if (map.TryGetValue (key, out config)) {
			return config;
		} else {
			return null;
		}
	}

	static ConfigHomeAnimAudio()
	{
		// The array size must equal the number of rows filled below; adding a row without raising
		// it throws IndexOutOfRangeException inside the static constructor, which then surfaces as
		// TypeInitializationException on any later use of the type.
		datas = new ConfigHomeAnimAudio[ 28 ];
		map = new System.Collections.Generic.Dictionary<int,ConfigHomeAnimAudio>();
		datas[ 0 ] = new ConfigHomeAnimAudio();
		datas[0].ID = 1;
		datas[0].AnimName = "TouchBelly01_start";
		datas[0].AudioName = "Role_Laughter02";
		datas[0].Frame = 0;
		// Dictionary.Add throws on a duplicate key, so each ID must be unique; AnimName may
		// repeat, as ClickFoot01 does for IDs 3 and 4 with different audio.
		map.Add(datas[0].ID, datas[0]);
		datas[ 1 ] = new ConfigHomeAnimAudio();
		datas[1].ID = 2;
		datas[1].AnimName = "TouchHead01_continue";
		datas[1].AudioName = "Role_Snore01";
		datas[1].Frame = 0;
		map.Add(datas[1].ID, datas[1]);
		datas[ 2 ] = new ConfigHomeAnimAudio();
		datas[2].ID = 3;
		datas[2].AnimName = "ClickFoot01";
		datas[2].AudioName = "Role_Screams02";
		datas[2].Frame = 0;
		map.Add(datas[2].ID, datas[2]);
		datas[ 3 ] = new ConfigHomeAnimAudio();
		datas[3].ID = 4;
		datas[3].AnimName = "ClickFoot01";
		datas[3].AudioName = "Role_Snore02";
		datas[3].Frame = 0;
		map.Add(datas[3].ID, datas[3]);
		datas[ 4 ] = new ConfigHomeAnimAudio();
		datas[4].ID = 5;
		datas[4].AnimName = "ClickHead01";
		datas[4].AudioName = "Role_Frightened01";
		datas[4].Frame = 0;
		map.Add(datas[4].ID, datas[4]);
		datas[ 5 ] = new ConfigHomeAnimAudio();
		datas[5].ID = 6;
		datas[5].AnimName = "ClickTail01";
		datas[5].AudioName = "Role_Snore02";
		datas[5].Frame = 0;
		map.Add(datas[5].ID, datas[5]);
		datas[ 6 ] = new ConfigHomeAnimAudio();
		datas[6].ID = 7;
		datas[6].AnimName = "ClickTail01";
		datas[6].AudioName = "Role_Screams01";
		datas[6].Frame = 0;
		map.Add(datas[6].ID, datas[6]);
		datas[ 7 ] = new ConfigHomeAnimAudio();
		datas[7].ID = 8;
		datas[7].AnimName = "ClickBelly01";
		datas[7].AudioName = "Role_Snore02";
		datas[7].Frame = 0;
		map.Add(datas[7].ID, datas[7]);
		datas[ 8 ] = new ConfigHomeAnimAudio();
		datas[8].ID = 9;
		datas[8].AnimName = "ClickBelly01";
		datas[8].AudioName = "Role_Screams02";
		datas[8].Frame = 0;
		map.Add(datas[8].ID, datas[8]);
		datas[ 9 ] = new ConfigHomeAnimAudio();
		datas[9].ID = 10;
		datas[9].AnimName = "TurnRight01";
		datas[9].AudioName = "Role_Despise";
		datas[9].Frame = 0;
		map.Add(datas[9].ID, datas[9]);
		datas[ 10 ] = new ConfigHomeAnimAudio();
		datas[10].ID = 11;
		datas[10].AnimName = "TurnLeft01";
		datas[10].AudioName = "Role_Despise";
		datas[10].Frame = 0;
		map.Add(datas[10].ID, datas[10]);
		datas[ 11 ] = new ConfigHomeAnimAudio();
		datas[11].ID = 12;
		datas[11].AnimName = "Eat01";
		datas[11].AudioName = "Role_Chew";
		datas[11].Frame = 0;
		map.Add(datas[11].ID, datas[11]);
		datas[ 12 ] = new ConfigHomeAnimAudio();
		datas[12].ID = 13;
		datas[12].AnimName = "Eat01_bad";
		datas[12].AudioName = "Role_Swallowed";
		datas[12].Frame = 0;
		// Eat01_bad appears twice, as ID 13 at frame 0 and ID 14 at frame 45, so one animation can
		// be linked to several audio rows.
		map.Add(datas[12].ID, datas[12]);
		datas[ 13 ] = new ConfigHomeAnimAudio();
		datas[13].ID = 14;
		datas[13].AnimName = "Eat01_bad";
		datas[13].AudioName = "Role_Frightened01";
		datas[13].Frame = 45;
		map.Add(datas[13].ID, datas[13]);
		datas[ 14 ] = new ConfigHomeAnimAudio();
		datas[14].ID = 15;
		datas[14].AnimName = "Eat01_chilli";
		datas[14].AudioName = "Role_Swallowed";
		datas[14].Frame = 0;
		map.Add(datas[14].ID, datas[14]);
		datas[ 15 ] = new ConfigHomeAnimAudio();
		datas[15].ID = 16;
		datas[15].AnimName = "Asleepy01";
		datas[15].AudioName = "Drowsy";
		datas[15].Frame = 0;
		map.Add(datas[15].ID, datas[15]);
		datas[ 16 ] = new ConfigHomeAnimAudio();
		datas[16].ID = 17;
		datas[16].AnimName = "Wake01";
		datas[16].AudioName = "Drowsy";
		datas[16].Frame = 0;
		map.Add(datas[16].ID, datas[16]);
		datas[ 17 ] = new ConfigHomeAnimAudio();
		datas[17].ID = 18;
		datas[17].AnimName = "Toilet01";
		datas[17].AudioName = "Pee";
		datas[17].Frame = 0;
		map.Add(datas[17].ID, datas[17]);
		datas[ 18 ] = new ConfigHomeAnimAudio();
		datas[18].ID = 19;
		datas[18].AnimName = "Sleeping01";
		datas[18].AudioName = "Role_Snore01";
		datas[18].Frame = 0;
		map.Add(datas[18].ID, datas[18]);
		datas[ 19 ] = new ConfigHomeAnimAudio();
		datas[19].ID = 20;
		datas[19].AnimName = "idle02";
		datas[19].AudioName = "Role_Laughter01";
		datas[19].Frame = 0;
		map.Add(datas[19].ID, datas[19]);
		datas[ 20 ] = new ConfigHomeAnimAudio();
		datas[20].ID = 21;
		datas[20].AnimName = "Pee02";
		datas[20].AudioName = "Role_Frightened01";
		datas[20].Frame = 0;
		map.Add(datas[20].ID, datas[20]);
		datas[ 21 ] = new ConfigHomeAnimAudio();
		datas[21].ID = 22;
		datas[21].AnimName = "Pee03";
		datas[21].AudioName = "Role_Frightened01";
		datas[21].Frame = 0;
		map.Add(datas[21].ID, datas[21]);
		datas[ 22 ] = new ConfigHomeAnimAudio();
		datas[22].ID = 23;
		datas[22].AnimName = "ClickHead01_faint_02";
		datas[22].AudioName = "sound_4_02";
		datas[22].Frame = 0;
		map.Add(datas[22].ID, datas[22]);
		datas[ 23 ] = new ConfigHomeAnimAudio();
		datas[23].ID = 24;
		datas[23].AnimName = "TouchHead01_start";
		datas[23].AudioName = "Role_Snore01";
		datas[23].Frame = 0;
		map.Add(datas[23].ID, datas[23]);
		datas[ 24 ] = new ConfigHomeAnimAudio();
		datas[24].ID = 25;
		datas[24].AnimName = "Saying_15";
		datas[24].AudioName = "Garfield_Saying_15";
		datas[24].Frame = 0;
		// The last four rows pair an AnimName with an AudioName ending in the same suffix, e.g.
		// Saying_15 for ID 25.
		map.Add(datas[24].ID, datas[24]);
		datas[ 25 ] = new ConfigHomeAnimAudio();
		datas[25].ID = 26;
		datas[25].AnimName = "Saying_08";
		datas[25].AudioName = "Garfield_Saying_08";
		datas[25].Frame = 0;
		map.Add(datas[25].ID, datas[25]);
		datas[ 26 ] = new ConfigHomeAnimAudio();
		datas[26].ID = 27;
		datas[26].AnimName = "Saying_46";
		datas[26].AudioName = "Garfield_Saying_46";
		datas[26].Frame = 0;
		map.Add(datas[26].ID, datas[26]);
		datas[ 27 ] = new ConfigHomeAnimAudio();
		datas[27].ID = 28;
		datas[27].AnimName = "Saying_52";
		datas[27].AudioName = "Garfield_Saying_52";
		datas[27].Frame = 0;
		map.Add(datas[27].ID, datas[27]);
	}
	

}
