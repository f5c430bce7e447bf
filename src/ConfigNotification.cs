using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// Texts of the local notifications. Type 0 is a general reminder, Type 1 a home reminder chosen
/// by SubType (the HOME_ROLE_VALUE_TYPE need it answers; 4 is the cleaning reminder). Numbers are
/// held encoded and decoded on read; strings are plain.
/// </summary>
[ProtoContract]
public class ConfigNotification : IBaseDataObject
{
	private int _NotificationID;
	/// <summary>
	/// Id the notification is scheduled under.
	/// </summary>
	[ProtoMember(1)]
	public int NotificationID {
		get { return DrarolixTools.DesValue(_NotificationID); }
		set { _NotificationID = DrarolixTools.EnValue(value); }
	}
	private int _Type;
	[ProtoMember(2)]
	public int Type {
		get { return DrarolixTools.DesValue(_Type); }
		set { _Type = DrarolixTools.EnValue(value); }
	}
	private int _SubType;
	[ProtoMember(3)]
	public int SubType {
		get { return DrarolixTools.DesValue(_SubType); }
		set { _SubType = DrarolixTools.EnValue(value); }
	}
	[ProtoMember(4)]
	public string Title;
	[ProtoMember(5)]
	public string Content;
	/// <summary>
	/// Icon file name of the notification.
	/// </summary>
	[ProtoMember(6)]
	public string IconPath;

	/// <summary>
	/// Null until CDNMgr.RegData loads the table from the config bundle.
	/// </summary>
	public static ConfigNotification[] datas;
	public static Dictionary<int, ConfigNotification> map;
}
