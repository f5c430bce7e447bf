/*
 * Answers the server's feature switches (SwitchType) from the switch list in SwitchConfig.datas:
 * each entry names its switch by number in switchType, says "0" in status when it is closed, and
 * may carry extra settings in data (the scene theme's themeType, for one). When a switch is listed
 * more than once the last entry counts, as in SettingUI; a switch that is not listed is closed.
 */
using System.Collections;

public class PublicSwitch
{
    private static PublicSwitch s_instance;

    public static PublicSwitch Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new PublicSwitch();
            }
            return s_instance;
        }
    }

    public bool IsSwitchOpen(SwitchType type)
    {
        SwitchConfig entry = Find(type);
        return entry != null && entry.status != "0";
    }

    /// <summary>
    /// The extra settings of the switch, or null when it is not listed or has none.
    /// </summary>
    public Hashtable GetSwitchData(SwitchType type)
    {
        SwitchConfig entry = Find(type);
        return entry != null ? entry.data : null;
    }

    private SwitchConfig Find(SwitchType type)
    {
        if (SwitchConfig.datas == null)
        {
            return null;
        }
        string id = ((int)type).ToString();
        SwitchConfig found = null;
        for (int i = 0; i < SwitchConfig.datas.Count; i++)
        {
            if (SwitchConfig.datas[i] != null && SwitchConfig.datas[i].switchType == id)
            {
                found = SwitchConfig.datas[i];
            }
        }
        return found;
    }
}
