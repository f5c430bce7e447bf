using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// One tutorial: its steps in the order they are played, as ConfigNewGuideStep ids.
/// NewGuideStruct.CurStepIndex counts along Steps. Numbers are held encoded and decoded on read.
/// </summary>
[ProtoContract]
public class ConfigNewGuideGroup : IBaseDataObject
{
	private int _ID;
	/// <summary>
	/// The EnumGuideType value of the tutorial (Home = 1, Shower = 2, Level = 99).
	/// </summary>
	[ProtoMember(1)]
	public int ID {
		get { return DrarolixTools.DesValue(_ID); }
		set { _ID = DrarolixTools.EnValue(value); }
	}
	[ProtoMember(2)]
	public int[] Steps;

	/// <summary>
	/// Null until CDNMgr.RegData loads the table from the config bundle.
	/// </summary>
	public static ConfigNewGuideGroup[] datas;
	public static Dictionary<int, ConfigNewGuideGroup> map;
}
