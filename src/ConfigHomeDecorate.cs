/*
 * Holds 21 fixed furnishing slots, each with an ID, a display name, a Type group, a
 * semicolon-separated list of item IDs, the default item, day and night model paths, an icon name
 * and two screen positions. The static constructor builds datas in ID order and adds each row to
 * map under DecorateId for GetByKey. The int fields go through DataLock.Instance on every set and
 * get, while the string fields are stored exactly as given, so callers must split and parse them
 * themselves.
 */
using System;
using System.Collections.Generic;

public class ConfigHomeDecorate : IBaseDataObject
{
	/// <summary>
	/// Three-digit ID whose hundreds digit groups the rows: the 1xx, 2xx, 3xx and 4xx rows each
	/// share one model path prefix, e.g. keting01/ for 101 to 107.
	/// </summary>
	private int _decorateid;
	public int DecorateId{ 
		get{ return DataLock.Instance.getintUnLockedValue(_decorateid); } 
		set{ _decorateid = DataLock.Instance.getintLockedValue(value); } 
	}
	/// <summary>
	/// Display text only; it is never used as a key.
	/// </summary>
	public string Name{ get; set; }
	/// <summary>
	/// Type follows the hundreds digit of DecorateId, 1 for 1xx up to 4 for 4xx, with one
	/// exception: row 104 has Type 0.
	/// </summary>
	private int _type;
	public int Type{ 
		get{ return DataLock.Instance.getintUnLockedValue(_type); } 
		set{ _type = DataLock.Instance.getintLockedValue(value); } 
	}
	/// <summary>
	/// Semicolon-separated item IDs, e.g. "62001;62002;62003" splits into three IDs; row 104 holds
	/// the single entry "62008", so splitting code must handle a one-element list.
	/// </summary>
	public string Items{ get; set; }
	/// <summary>
	/// In every row here DefaultItem equals the first ID in Items, e.g. 62001 for row 101; changing
	/// Items without updating this field can leave the default outside the list.
	/// </summary>
	private int _defaultitem;
	public int DefaultItem{ 
		get{ return DataLock.Instance.getintUnLockedValue(_defaultitem); } 
		set{ _defaultitem = DataLock.Instance.getintLockedValue(value); } 
	}
	public string DefaultModel{ get; set; }
	/// <summary>
	/// Set only in rows 107, 203 and 304, where it is the day path with _night appended, e.g.
	/// keting01/bizhi becomes keting01/bizhi_night; the other rows leave it empty.
	/// </summary>
	public string DefaultNightModel{ get; set; }
	/// <summary>
	/// Icon names repeat across rows: pic_jiaju_bizhi is used by 107, 204, 304 and 404, so an icon
	/// does not identify a row.
	/// </summary>
	public string Icon{ get; set; }
	/// <summary>
	/// Both positions are "x,y" strings of signed integers, e.g. "20,-145" gives x 20 and y -145,
	/// and must be split on the comma and parsed.
	/// </summary>
	public string IconPos{ get; set; }
	public string LinePos{ get; set; }
	
	public static ConfigHomeDecorate[] datas;
	public static Dictionary<int,ConfigHomeDecorate> map;

	/// <summary>
	/// Null for an ID not in the table, such as 100 or 108; the keys are not contiguous, so callers
	/// cannot step through rows by adding 1 to an ID.
	/// </summary>
	public static ConfigHomeDecorate GetByKey(int key)
	{
		ConfigHomeDecorate config;
		if (map.TryGetValue (key, out config)) {
			return config;
		} else {
			return null;
		}
	}

	static ConfigHomeDecorate()
	{
		// Must equal the 21 rows below, which fall into groups of 7, 4, 5 and 5 by ID hundreds.
		datas = new ConfigHomeDecorate[ 21 ];
		map = new System.Collections.Generic.Dictionary<int,ConfigHomeDecorate>();
		datas[ 0 ] = new ConfigHomeDecorate();
		datas[0].DecorateId = 101;
		datas[0].Name = "客厅地毯";
		datas[0].Type = 1;
		datas[0].Items = "62001;62002;62003";
		datas[0].DefaultItem = 62001;
		datas[0].DefaultModel = "keting01/ditan";
		datas[0].DefaultNightModel = "";
		datas[0].Icon = "pic_jiaju_ditan";
		datas[0].IconPos = "20,-145";
		datas[0].LinePos = "126,-135";
		// Keyed by the unlocked DecorateId; Add throws on a repeated ID, which would fail the
		// whole static constructor.
		map.Add(datas[0].DecorateId, datas[0]);
		datas[ 1 ] = new ConfigHomeDecorate();
		datas[1].DecorateId = 102;
		datas[1].Name = "客厅地板";
		datas[1].Type = 1;
		datas[1].Items = "62011;62012;62013";
		datas[1].DefaultItem = 62011;
		datas[1].DefaultModel = "keting01/diban";
		datas[1].DefaultNightModel = "";
		datas[1].Icon = "pic_jiaju_cizhuan";
		datas[1].IconPos = "-235,-104";
		datas[1].LinePos = "-285,-244";
		map.Add(datas[1].DecorateId, datas[1]);
		datas[ 2 ] = new ConfigHomeDecorate();
		datas[2].DecorateId = 103;
		datas[2].Name = "客厅沙发";
		datas[2].Type = 1;
		datas[2].Items = "62021;62022;62023";
		datas[2].DefaultItem = 62021;
		datas[2].DefaultModel = "keting01/shafa";
		datas[2].DefaultNightModel = "";
		datas[2].Icon = "pic_jiaju_shafa";
		datas[2].IconPos = "-3,168";
		datas[2].LinePos = "-186,95";
		map.Add(datas[2].DecorateId, datas[2]);
		datas[ 3 ] = new ConfigHomeDecorate();
		datas[3].DecorateId = 104;
		datas[3].Name = "客厅台灯";
		// Type 0 with a one-entry Items list, unlike every other row in this table.
		datas[3].Type = 0;
		datas[3].Items = "62008";
		datas[3].DefaultItem = 62008;
		datas[3].DefaultModel = "keting01/taideng";
		datas[3].DefaultNightModel = "";
		datas[3].Icon = "pic_jiaju_taideng";
		datas[3].IconPos = "-192,382";
		datas[3].LinePos = "-93,308";
		map.Add(datas[3].DecorateId, datas[3]);
		datas[ 4 ] = new ConfigHomeDecorate();
		datas[4].DecorateId = 105;
		datas[4].Name = "客厅电视";
		datas[4].Type = 1;
		datas[4].Items = "62031;62032;62033";
		datas[4].DefaultItem = 62031;
		datas[4].DefaultModel = "keting01/dianshiji";
		datas[4].DefaultNightModel = "";
		datas[4].Icon = "pic_jiaju_dianshi";
		datas[4].IconPos = "244,-66";
		datas[4].LinePos = "202,105";
		map.Add(datas[4].DecorateId, datas[4]);
		datas[ 5 ] = new ConfigHomeDecorate();
		datas[5].DecorateId = 106;
		datas[5].Name = "客厅相框";
		datas[5].Type = 1;
		datas[5].Items = "62041;62042;62043";
		datas[5].DefaultItem = 62041;
		datas[5].DefaultModel = "keting01/xiangkuang";
		datas[5].DefaultNightModel = "";
		datas[5].Icon = "pic_jiaju_xiangkuang";
		datas[5].IconPos = "236,422";
		datas[5].LinePos = "90,368";
		map.Add(datas[5].DecorateId, datas[5]);
		datas[ 6 ] = new ConfigHomeDecorate();
		datas[6].DecorateId = 107;
		datas[6].Name = "客厅壁纸";
		datas[6].Type = 1;
		datas[6].Items = "62051;62052;62053";
		datas[6].DefaultItem = 62051;
		datas[6].DefaultModel = "keting01/bizhi";
		datas[6].DefaultNightModel = "keting01/bizhi_night";
		datas[6].Icon = "pic_jiaju_bizhi";
		datas[6].IconPos = "-209,399";
		datas[6].LinePos = "-61,431";
		map.Add(datas[6].DecorateId, datas[6]);
		datas[ 7 ] = new ConfigHomeDecorate();
		// Start of the 2xx group; model paths switch to the canting/ prefix and Type to 2.
		datas[7].DecorateId = 201;
		datas[7].Name = "餐厅餐桌";
		datas[7].Type = 2;
		datas[7].Items = "62101;62102;62103";
		datas[7].DefaultItem = 62101;
		datas[7].DefaultModel = "canting/canzhuo";
		datas[7].DefaultNightModel = "";
		datas[7].Icon = "pic_jiaju_canzhuo";
		datas[7].IconPos = "-223,-188";
		datas[7].LinePos = "-2,-212";
		map.Add(datas[7].DecorateId, datas[7]);
		datas[ 8 ] = new ConfigHomeDecorate();
		datas[8].DecorateId = 202;
		datas[8].Name = "餐厅冰箱";
		datas[8].Type = 2;
		datas[8].Items = "62111;62112;62113";
		datas[8].DefaultItem = 62111;
		datas[8].DefaultModel = "canting/bingxiang";
		datas[8].DefaultNightModel = "";
		datas[8].Icon = "pic_jiaju_bingxiang";
		datas[8].IconPos = "-48,-58";
		datas[8].LinePos = "-155,-57";
		map.Add(datas[8].DecorateId, datas[8]);
		datas[ 9 ] = new ConfigHomeDecorate();
		datas[9].DecorateId = 203;
		datas[9].Name = "餐厅窗户";
		datas[9].Type = 2;
		datas[9].Items = "62121;62122;62123";
		datas[9].DefaultItem = 62121;
		datas[9].DefaultModel = "canting/chuangkou";
		datas[9].DefaultNightModel = "canting/chuangkou_night";
		datas[9].Icon = "pic_jiaju_chuangkou";
		datas[9].IconPos = "-48,366";
		datas[9].LinePos = "140,250";
		map.Add(datas[9].DecorateId, datas[9]);
		datas[ 10 ] = new ConfigHomeDecorate();
		datas[10].DecorateId = 204;
		datas[10].Name = "餐厅壁纸";
		datas[10].Type = 2;
		datas[10].Items = "62131;62132;62133";
		datas[10].DefaultItem = 62131;
		datas[10].DefaultModel = "canting/bizhi";
		datas[10].DefaultNightModel = "";
		datas[10].Icon = "pic_jiaju_bizhi";
		datas[10].IconPos = "229,-144";
		datas[10].LinePos = "131,-109";
		map.Add(datas[10].DecorateId, datas[10]);
		datas[ 11 ] = new ConfigHomeDecorate();
		// Start of the 3xx group, using the yushi01/ prefix and Type 3.
		datas[11].DecorateId = 301;
		datas[11].Name = "浴室马桶";
		datas[11].Type = 3;
		datas[11].Items = "62201;62202;62203";
		datas[11].DefaultItem = 62201;
		datas[11].DefaultModel = "yushi01/matong";
		datas[11].DefaultNightModel = "";
		datas[11].Icon = "pic_jiaju_matong";
		datas[11].IconPos = "-235,265";
		datas[11].LinePos = "-121,141";
		map.Add(datas[11].DecorateId, datas[11]);
		datas[ 12 ] = new ConfigHomeDecorate();
		datas[12].DecorateId = 302;
		datas[12].Name = "浴室防滑毯";
		datas[12].Type = 3;
		datas[12].Items = "62211;62212;62213";
		datas[12].DefaultItem = 62211;
		datas[12].DefaultModel = "yushi01/fanghuatan";
		datas[12].DefaultNightModel = "";
		// Reuses the pic_jiaju_ditan icon of row 101.
		datas[12].Icon = "pic_jiaju_ditan";
		datas[12].IconPos = "-239,-213";
		datas[12].LinePos = "-88,-195";
		map.Add(datas[12].DecorateId, datas[12]);
		datas[ 13 ] = new ConfigHomeDecorate();
		datas[13].DecorateId = 303;
		datas[13].Name = "浴室浴缸";
		datas[13].Type = 3;
		datas[13].Items = "62221;62222;62223";
		datas[13].DefaultItem = 62221;
		datas[13].DefaultModel = "yushi01/yugang";
		datas[13].DefaultNightModel = "";
		datas[13].Icon = "pic_jiaju_yugang";
		datas[13].IconPos = "137,-177";
		datas[13].LinePos = "242,6";
		map.Add(datas[13].DecorateId, datas[13]);
		datas[ 14 ] = new ConfigHomeDecorate();
		datas[14].DecorateId = 304;
		datas[14].Name = "浴室壁纸";
		datas[14].Type = 3;
		datas[14].Items = "62231;62232;62233";
		datas[14].DefaultItem = 62231;
		datas[14].DefaultModel = "yushi01/bizhi";
		datas[14].DefaultNightModel = "yushi01/bizhi_night";
		datas[14].Icon = "pic_jiaju_bizhi";
		datas[14].IconPos = "35,396";
		datas[14].LinePos = "242,392";
		map.Add(datas[14].DecorateId, datas[14]);
		datas[ 15 ] = new ConfigHomeDecorate();
		datas[15].DecorateId = 305;
		datas[15].Name = "浴室磁砖";
		datas[15].Type = 3;
		datas[15].Items = "62241;62242;62243";
		datas[15].DefaultItem = 62241;
		datas[15].DefaultModel = "yushi01/diban";
		datas[15].DefaultNightModel = "";
		// Shares pic_jiaju_cizhuan and the diban model name with row 102, under a different
		// prefix.
		datas[15].Icon = "pic_jiaju_cizhuan";
		datas[15].IconPos = "-241,-60";
		datas[15].LinePos = "-291,146";
		map.Add(datas[15].DecorateId, datas[15]);
		datas[ 16 ] = new ConfigHomeDecorate();
		// Start of the 4xx group, using the woshi01/ prefix and Type 4; row 405 is the last one
		// filled.
		datas[16].DecorateId = 401;
		datas[16].Name = "卧室被子";
		datas[16].Type = 4;
		datas[16].Items = "62301;62302;62303";
		datas[16].DefaultItem = 62301;
		datas[16].DefaultModel = "woshi01/beizi";
		datas[16].DefaultNightModel = "";
		datas[16].Icon = "pic_jiaju_beizi";
		datas[16].IconPos = "106,-109";
		datas[16].LinePos = "-13,-83";
		map.Add(datas[16].DecorateId, datas[16]);
		datas[ 17 ] = new ConfigHomeDecorate();
		datas[17].DecorateId = 402;
		datas[17].Name = "卧室床";
		datas[17].Type = 4;
		datas[17].Items = "62311;62312;62313";
		datas[17].DefaultItem = 62311;
		datas[17].DefaultModel = "woshi01/chuang";
		datas[17].DefaultNightModel = "";
		datas[17].Icon = "pic_jiaju_chuang";
		datas[17].IconPos = "-266,74";
		datas[17].LinePos = "-17,99";
		map.Add(datas[17].DecorateId, datas[17]);
		datas[ 18 ] = new ConfigHomeDecorate();
		datas[18].DecorateId = 403;
		datas[18].Name = "卧室台灯";
		datas[18].Type = 4;
		datas[18].Items = "62321;62322;62323";
		datas[18].DefaultItem = 62321;
		datas[18].DefaultModel = "woshi01/taideng";
		datas[18].DefaultNightModel = "";
		datas[18].Icon = "pic_jiaju_taideng";
		datas[18].IconPos = "205,165";
		datas[18].LinePos = "237,-43";
		map.Add(datas[18].DecorateId, datas[18]);
		datas[ 19 ] = new ConfigHomeDecorate();
		datas[19].DecorateId = 404;
		datas[19].Name = "卧室壁纸";
		datas[19].Type = 4;
		datas[19].Items = "62331;62332;62333";
		datas[19].DefaultItem = 62331;
		datas[19].DefaultModel = "woshi01/bizhi";
		datas[19].DefaultNightModel = "";
		datas[19].Icon = "pic_jiaju_bizhi";
		datas[19].IconPos = "-253,268";
		datas[19].LinePos = "-220,365";
		map.Add(datas[19].DecorateId, datas[19]);
		datas[ 20 ] = new ConfigHomeDecorate();
		datas[20].DecorateId = 405;
		datas[20].Name = "卧室相框";
		datas[20].Type = 4;
		datas[20].Items = "62341;62342;62343";
		datas[20].DefaultItem = 62341;
		datas[20].DefaultModel = "woshi01/xiangkuang";
		datas[20].DefaultNightModel = "";
		datas[20].Icon = "pic_jiaju_xiangkuang";
		datas[20].IconPos = "210,441";
		datas[20].LinePos = "-4,365";
		map.Add(datas[20].DecorateId, datas[20]);
	}
	

}
