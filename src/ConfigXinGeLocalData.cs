/// <summary>
/// Local push notifications that XinGeManager schedules through the XinGe SDK. type 1 fires
/// hour:min after now; type 2 fires today at hour:min on the weekday week (1 = Monday ... 7 =
/// Sunday, 0 = any day). A table written in code; no rows are known, so it is empty and nothing is
/// scheduled.
/// </summary>
public class ConfigXinGeLocalData : IBaseDataObject
{
	public int type { get; set; }
	public string title { get; set; }
	/// <summary>
	/// XinGeManager rewrites the text of a type 2 row with a friend's name before scheduling it.
	/// </summary>
	public string content { get; set; }
	public int hour { get; set; }
	public int min { get; set; }
	public int week { get; set; }

	public static ConfigXinGeLocalData[] datas = new ConfigXinGeLocalData[0];
}
