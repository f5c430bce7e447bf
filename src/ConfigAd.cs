using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// Advertising switches and caps. ADShowManager uses the first row only: the bool members turn
/// one kind of video or interstitial ad on, the int members are daily caps, and a cap of 0 turns
/// its ad off. Numbers are held encoded and decoded on read.
/// </summary>
[ProtoContract]
public class ConfigAd : IBaseDataObject
{
	private int _ID;
	[ProtoMember(1)]
	public int ID {
		get { return DrarolixTools.DesValue(_ID); }
		set { _ID = DrarolixTools.EnValue(value); }
	}
	/// <summary>
	/// Prize ids of the main-page video, one per view and day, in order; its length is the
	/// daily cap of that video, and null or empty turns it off.
	/// </summary>
	[ProtoMember(2)]
	public int[] AwardID;
	[ProtoMember(3)]
	public bool RelifeView;
	[ProtoMember(4)]
	public bool AccountView;
	[ProtoMember(5)]
	public bool StoreView;
	private int _StoreViewCount;
	/// <summary>
	/// Daily cap of free store videos per shop reward.
	/// </summary>
	[ProtoMember(6)]
	public int StoreViewCount {
		get { return DrarolixTools.DesValue(_StoreViewCount); }
		set { _StoreViewCount = DrarolixTools.EnValue(value); }
	}
	[ProtoMember(7)]
	public bool RebackMainAd;
	[ProtoMember(8)]
	public bool PauseAd;
	[ProtoMember(9)]
	public bool AccountAd;
	[ProtoMember(10)]
	public bool HomeAd;
	private int _UseSleepPotion;
	/// <summary>
	/// Daily cap of videos watched to use a sleep potion; 0 turns them off.
	/// </summary>
	[ProtoMember(11)]
	public int UseSleepPotion {
		get { return DrarolixTools.DesValue(_UseSleepPotion); }
		set { _UseSleepPotion = DrarolixTools.EnValue(value); }
	}
	private int _PotionStore;
	/// <summary>
	/// Daily cap of potion-store videos per item; 0 turns them off.
	/// </summary>
	[ProtoMember(12)]
	public int PotionStore {
		get { return DrarolixTools.DesValue(_PotionStore); }
		set { _PotionStore = DrarolixTools.EnValue(value); }
	}

	/// <summary>
	/// Null until CDNMgr.RegData loads the table from the config bundle.
	/// </summary>
	public static ConfigAd[] datas;
	public static Dictionary<int, ConfigAd> map;
}
