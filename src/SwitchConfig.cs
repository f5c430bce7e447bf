using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One of the server's feature switches for this server and channel: switchType holds a
/// SwitchType value as text ("3" is the gift-code exchange), status "0" closes it and anything else
/// opens it, and data carries the switch's extra settings, if any. PublicSwitch and SettingUI read
/// the list; ServerConfigMgr fills it from the "switch" list of the server config, and until then it
/// is empty.
/// </summary>
public class SwitchConfig : IBaseDataObject
{
	public string switchType { get; set; }
	public string status { get; set; }
	/// <summary>
	/// Extra settings of the switch (the scene theme's themeType, for one); null when it has none.
	/// </summary>
	public Hashtable data { get; set; }

	public static List<SwitchConfig> datas = new List<SwitchConfig>();
}
