/*
 * Holds six weighted award rows, each with an ID, a weight, an item string and a status string,
 * built by the static constructor and stored by AwardId in map. The class implements RandomObject
 * by exposing its weight through GetWeight.
 */
using System.Collections.Generic;

public class ConfigHomeFavoriteFoodAward : IBaseDataObject, RandomObject
{
	private int _awardid;
	public int AwardId{ 
		get{ return DataLock.Instance.getintUnLockedValue(_awardid); } 
		set{ _awardid = DataLock.Instance.getintLockedValue(value); } 
	}
	private int _weight;
	public int Weight{ 
		get{ return DataLock.Instance.getintUnLockedValue(_weight); } 
		set{ _weight = DataLock.Instance.getintLockedValue(value); } 
	}
	/// <summary>
	/// Items has the form "id:count", e.g. "12001:5" gives ID 12001 with count 5; Status holds five
	/// semicolon-separated fields, all 0 in the filled rows.
	/// </summary>
	public string Items{ get; set; }
	public string Status{ get; set; }

	public int GetWeight()
	{
		return Weight;
	}
	
	public static ConfigHomeFavoriteFoodAward[] datas;
	public static Dictionary<int,ConfigHomeFavoriteFoodAward> map;

	public static ConfigHomeFavoriteFoodAward GetByKey(int key)
	{
		ConfigHomeFavoriteFoodAward config;
		if (map.TryGetValue (key, out config)) {
			return config;
		} else {
			return null;
		}
	}

	static ConfigHomeFavoriteFoodAward()
	{
		// The five non-zero weights 100, 200, 1700, 3000 and 5000 add up to 10000, so row 5 holds
		// half of the total weight and row 1 holds one percent.
		datas = new ConfigHomeFavoriteFoodAward[ 6 ];
		map = new System.Collections.Generic.Dictionary<int,ConfigHomeFavoriteFoodAward>();
		datas[ 0 ] = new ConfigHomeFavoriteFoodAward();
		datas[0].AwardId = 1;
		datas[0].Weight = 100;
		datas[0].Items = "12001:5";
		datas[0].Status = "0;0;0;0;0";
		map.Add(datas[0].AwardId, datas[0]);
		datas[ 1 ] = new ConfigHomeFavoriteFoodAward();
		datas[1].AwardId = 2;
		datas[1].Weight = 200;
		datas[1].Items = "11001:500";
		datas[1].Status = "0;0;0;0;0";
		map.Add(datas[1].AwardId, datas[1]);
		datas[ 2 ] = new ConfigHomeFavoriteFoodAward();
		datas[2].AwardId = 3;
		datas[2].Weight = 1700;
		datas[2].Items = "11001:200";
		datas[2].Status = "0;0;0;0;0";
		map.Add(datas[2].AwardId, datas[2]);
		datas[ 3 ] = new ConfigHomeFavoriteFoodAward();
		datas[3].AwardId = 4;
		datas[3].Weight = 3000;
		datas[3].Items = "11001:100";
		datas[3].Status = "0;0;0;0;0";
		map.Add(datas[3].AwardId, datas[3]);
		datas[ 4 ] = new ConfigHomeFavoriteFoodAward();
		datas[4].AwardId = 5;
		datas[4].Weight = 5000;
		datas[4].Items = "11001:50";
		datas[4].Status = "0;0;0;0;0";
		map.Add(datas[4].AwardId, datas[4]);
		datas[ 5 ] = new ConfigHomeFavoriteFoodAward();
		// The last row uses key 0 and weight 0, so it adds nothing to the 10000 total, and
		// GetByKey(0) returns this row rather than null.
		datas[5].AwardId = 0;
		datas[5].Weight = 0;
		datas[5].Items = "";
		datas[5].Status = "";
		map.Add(datas[5].AwardId, datas[5]);
	}
	

}
