/*
 * The Dragon Boat festival event's time window (Unix seconds, as ServerTime gives them). The event
 * runs from m_iStartTimeStamp up to m_iEndTimeStamp; with no window set it is not running.
 */
public class DragonBoatData
{
    public static uint m_iStartTimeStamp;
    public static uint m_iEndTimeStamp;

    public static bool IsActivitying
    {
        get
        {
            uint now = ServerTime.Instance.CurrentTimeStamp;
            return m_iEndTimeStamp > 0 && now >= m_iStartTimeStamp && now < m_iEndTimeStamp;
        }
    }
}
