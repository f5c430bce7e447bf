public partial class ConfigUserNameData : IBaseDataObject
{
	/// <summary>
	/// Static, so shared by every instance; starts as an empty array.
	/// </summary>
	public static ConfigUserNameData[] datas = new ConfigUserNameData[]{};
    /// <summary>
    /// Static lookup keyed by int; starts empty.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int,ConfigUserNameData> map = new System.Collections.Generic.Dictionary<int,ConfigUserNameData>();

	private int _id = 0;
	public string name { get; set; }

}
