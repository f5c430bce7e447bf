/*
 * The current limited-time activity (ACTIVITY_TYPE, e.g. collecting an elf's letters): its id
 * (0 when there is none, which is how it starts) and its time window as server timestamps, both
 * from the server's config reply, which also loads the activity's save. Also turns a server
 * timestamp into the day number yyyyMMdd that the quest save data compare to find a new day or
 * week.
 */
public class ActivityManager : SingleTon<ActivityManager>
{
    public int m_uiActivityId;
    public uint m_uiStartTime;
    public uint m_uiEndTime;

    public bool HasActivity
    {
        get { return m_uiActivityId != 0; }
    }

    public void SetActivity(int iActivityId, uint uiStartTime, uint uiEndTime)
    {
        m_uiActivityId = iActivityId;
        m_uiStartTime = uiStartTime;
        m_uiEndTime = uiEndTime;
        if (iActivityId == (int)ACTIVITY_TYPE.Collect_Letter)
        {
            string strSave;
            GDM.ActivitySaveData.m_arrActivityData.TryGetValue(iActivityId, out strSave);
            CollectLetterSaveData.InitData(strSave);
        }
    }

    /// <summary>
    /// True while the server clock is inside the activity's window (start included, end not).
    /// </summary>
    public bool IsCurrentActivityInTime
    {
        get
        {
            uint now = ServerTime.Instance.CurrentTimeStamp;
            return now >= m_uiStartTime && now < m_uiEndTime;
        }
    }

    /// <summary>
    /// The day of a timestamp in seconds as yyyyMMdd, e.g. 20240131; later days give larger numbers.
    /// </summary>
    public int GetTime(uint timeStamp)
    {
        System.DateTime day = Utils.GetTime(timeStamp.ToString());
        return day.Year * 10000 + day.Month * 100 + day.Day;
    }
}
