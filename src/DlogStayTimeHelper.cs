/*
 * Holds one shared start timestamp, so each RecordTime call restarts timing for every reporter.
 */
using UnityEngine;

public class DlogStayTimeHelper
{
    private static float m_recordTime;

    static DlogStayTimeHelper()
    {

    }

    public static void RecordTime()
    {
        m_recordTime = Time.realtimeSinceStartup;
    }
    public static void ReportStayTime(string eventId)
    {
        // Example: recorded at 3.2 s and reported at 15.77 s gives "12.6".
        string stayTime = (Time.realtimeSinceStartup - m_recordTime).ToString("0.0");
        HSDKManager.DlogCustomEventFlow(eventId, stayTime, string.Empty, string.Empty);
    }
}
