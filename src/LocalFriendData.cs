/*
 * The on-device copy of the friend list (GDM.LocalFriendData), which the local notifications draw
 * friend names from, and the per-day count of local notifications sent about each friend (by uid),
 * which EmailNetwork clears when the server day changes.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class LocalFriendData : SaveAble
{
    public List<FriendData> LocalFriendDataList = new List<FriendData>();
    public SerializableDictionary<string, int> m_arrLocalNotificationStats = new SerializableDictionary<string, int>();

    public void ClearLocalNotificationStats()
    {
        m_arrLocalNotificationStats.Clear();
    }

    /// <summary>
    /// Reports the number of friends to the statistics (打点).
    /// </summary>
    public void ReportFriendData()
    {
        int count = LocalFriendDataList != null ? LocalFriendDataList.Count : 0;
        DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.Friend_Count, count);
    }
}

public static partial class GDM
{
    public static LocalFriendData LocalFriendData
    {
        get { return Get<LocalFriendData>(); }
    }
}
