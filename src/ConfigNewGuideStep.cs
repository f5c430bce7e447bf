using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// One tutorial step, found through a ConfigNewGuideGroup's Steps. The ids of the home tutorial
/// are the HomeGuideStep values (40007 to 40014). Numbers are held encoded and decoded on read.
/// </summary>
[ProtoContract]
public class ConfigNewGuideStep : IBaseDataObject
{
	private int _ID;
	[ProtoMember(1)]
	public int ID {
		get { return DrarolixTools.DesValue(_ID); }
		set { _ID = DrarolixTools.EnValue(value); }
	}

	/// <summary>
	/// Null until CDNMgr.RegData loads the table from the config bundle.
	/// </summary>
	public static ConfigNewGuideStep[] datas;
	public static Dictionary<int, ConfigNewGuideStep> map;
}
