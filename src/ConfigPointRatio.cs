/*
 * Holds a fixed table of twenty point-ratio rows, each with a Ratio, Time and Base, built once by
 * the static constructor. The rows are stored in order in datas and by Ratio in map. Every int
 * passes through DataLock when set and again when read, so the private fields never hold the
 * numbers written in the constructor. GetByKey looks a row up by Ratio and returns null when none
 * matches.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigPointRatio : IBaseDataObject
{
	/// <summary>
	/// Holds the result of getintLockedValue, not the number that was assigned; read it only
	/// through Ratio so it passes back through getintUnLockedValue.
	/// </summary>
	private int _ratio;
	public int Ratio {
		get {
			return DataLock.Instance.getintUnLockedValue(_ratio);
		}
		set {
			_ratio = DataLock.Instance.getintLockedValue(value);
		}
	}
	private int _time;
	public int Time {
		get {
			return DataLock.Instance.getintUnLockedValue(_time);
		}
		set {
			_time = DataLock.Instance.getintLockedValue(value);
		}
	}
	private int _base;
	public int Base {
		get {
			return DataLock.Instance.getintUnLockedValue(_base);
		}
		set {
			_base = DataLock.Instance.getintLockedValue(value);
		}
	}
	/// <summary>
	/// Sized to exactly twenty; adding a twenty-first row in the static constructor would throw
	/// IndexOutOfRangeException unless the array is made larger.
	/// </summary>
	public static ConfigPointRatio[] datas = new ConfigPointRatio[20];		 
	/// <summary>
	/// Keyed by Ratio, which runs 1 to 20 in order, so map[n] is the same object as datas[n - 1].
	/// </summary>
	public static Dictionary<int, ConfigPointRatio> map = new Dictionary<int, ConfigPointRatio>(); 
	/// <summary>
	/// Returns null rather than throwing for a key with no row, so GetByKey(0) or GetByKey(21)
	/// gives null.
	/// </summary>
	public static ConfigPointRatio GetByKey(int key)
	{
		ConfigPointRatio v;
		if (map.TryGetValue(key , out v)) {
		return v;
		}
	return null;
	}
	/// <summary>
	/// Runs once, before the first use of any static member, so datas and map are filled before
	/// GetByKey reads them. Each row is added with Dictionary.Add, which throws on a repeated
	/// Ratio. Down the rows, Base drops by 5 from 150 to 55 and Time falls from 99999 to 2.
	/// </summary>
	static ConfigPointRatio()
	{
		datas[0] = new ConfigPointRatio();
		datas[0].Ratio = 1;
		datas[0].Time = 99999;
		datas[0].Base = 150;
		map.Add(datas[0].Ratio , datas[0] );
		datas[1] = new ConfigPointRatio();
		datas[1].Ratio = 2;
		datas[1].Time = 30;
		datas[1].Base = 145;
		map.Add(datas[1].Ratio , datas[1] );
		datas[2] = new ConfigPointRatio();
		datas[2].Ratio = 3;
		datas[2].Time = 10;
		datas[2].Base = 140;
		map.Add(datas[2].Ratio , datas[2] );
		datas[3] = new ConfigPointRatio();
		datas[3].Ratio = 4;
		datas[3].Time = 9;
		datas[3].Base = 135;
		map.Add(datas[3].Ratio , datas[3] );
		datas[4] = new ConfigPointRatio();
		datas[4].Ratio = 5;
		datas[4].Time = 8;
		datas[4].Base = 130;
		map.Add(datas[4].Ratio , datas[4] );
		datas[5] = new ConfigPointRatio();
		datas[5].Ratio = 6;
		datas[5].Time = 7;
		datas[5].Base = 125;
		map.Add(datas[5].Ratio , datas[5] );
		datas[6] = new ConfigPointRatio();
		datas[6].Ratio = 7;
		datas[6].Time = 6;
		datas[6].Base = 120;
		map.Add(datas[6].Ratio , datas[6] );
		datas[7] = new ConfigPointRatio();
		datas[7].Ratio = 8;
		datas[7].Time = 6;
		datas[7].Base = 115;
		map.Add(datas[7].Ratio , datas[7] );
		datas[8] = new ConfigPointRatio();
		datas[8].Ratio = 9;
		datas[8].Time = 5;
		datas[8].Base = 110;
		map.Add(datas[8].Ratio , datas[8] );
		datas[9] = new ConfigPointRatio();
		datas[9].Ratio = 10;
		datas[9].Time = 5;
		datas[9].Base = 105;
		map.Add(datas[9].Ratio , datas[9] );
		datas[10] = new ConfigPointRatio();
		datas[10].Ratio = 11;
		datas[10].Time = 5;
		datas[10].Base = 100;
		map.Add(datas[10].Ratio , datas[10] );
		datas[11] = new ConfigPointRatio();
		datas[11].Ratio = 12;
		datas[11].Time = 4;
		datas[11].Base = 95;
		map.Add(datas[11].Ratio , datas[11] );
		datas[12] = new ConfigPointRatio();
		datas[12].Ratio = 13;
		datas[12].Time = 4;
		datas[12].Base = 90;
		map.Add(datas[12].Ratio , datas[12] );
		datas[13] = new ConfigPointRatio();
		datas[13].Ratio = 14;
		datas[13].Time = 4;
		datas[13].Base = 85;
		map.Add(datas[13].Ratio , datas[13] );
		datas[14] = new ConfigPointRatio();
		datas[14].Ratio = 15;
		datas[14].Time = 3;
		datas[14].Base = 80;
		map.Add(datas[14].Ratio , datas[14] );
		datas[15] = new ConfigPointRatio();
		datas[15].Ratio = 16;
		datas[15].Time = 3;
		datas[15].Base = 75;
		map.Add(datas[15].Ratio , datas[15] );
		datas[16] = new ConfigPointRatio();
		datas[16].Ratio = 17;
		datas[16].Time = 3;
		datas[16].Base = 70;
		map.Add(datas[16].Ratio , datas[16] );
		datas[17] = new ConfigPointRatio();
		datas[17].Ratio = 18;
		datas[17].Time = 2;
		datas[17].Base = 65;
		map.Add(datas[17].Ratio , datas[17] );
		datas[18] = new ConfigPointRatio();
		datas[18].Ratio = 19;
		datas[18].Time = 2;
		datas[18].Base = 60;
		map.Add(datas[18].Ratio , datas[18] );
		datas[19] = new ConfigPointRatio();
		datas[19].Ratio = 20;
		datas[19].Time = 2;
		datas[19].Base = 55;
		map.Add(datas[19].Ratio , datas[19] );
	}
}
