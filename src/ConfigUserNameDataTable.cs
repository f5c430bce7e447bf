/// <summary>
/// The nickname table's rows, built once in the static constructor: a new player's nickname is
/// one of these names with a number after it (UserInfoManager.GetUserNameDataFromConfig).
/// </summary>
public partial class ConfigUserNameData
{
    public int ID {
        get { return DataLock.Instance.getintUnLockedValue(_id); }
        set { _id = DataLock.Instance.getintLockedValue(value); }
    }

    static ConfigUserNameData()
    {
        string[] names = { "赛尔", "小赛尔", "飞翔赛尔", "勇敢赛尔", "快乐赛尔", "机灵赛尔", "闪电赛尔", "星际赛尔", "奔跑赛尔", "探险赛尔" };
        datas = new ConfigUserNameData[names.Length];
        map = new System.Collections.Generic.Dictionary<int, ConfigUserNameData>();
        for (int i = 0; i < names.Length; i++)
        {
            ConfigUserNameData data = new ConfigUserNameData();
            data.ID = i + 1;
            data.name = names[i];
            datas[i] = data;
            map.Add(data.ID, data);
        }
    }
}
