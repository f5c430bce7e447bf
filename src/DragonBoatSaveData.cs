/// <summary>
/// Save record mapping int keys to string values in a serializable dictionary.
/// </summary>
public class DragonBoatSaveData : SaveAble
{

    public SerializableDictionary<int, string> m_arrActivityData = new SerializableDictionary<int, string>();

}
