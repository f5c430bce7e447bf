/*
 * Tracks the pause-event IDs of enabled views in registration order; on application pause it
 * reports only the last ID still in the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class DlogPauseCollectionHelper
{
    private static List<string> m_uiList = new List<string>();
    public static void Register(string pauseEventID)
    {
        // Duplicates are ignored, so registering an ID again keeps its earlier position.
        if (!m_uiList.Contains(pauseEventID))
        {
            m_uiList.Add(pauseEventID);
        }
    }

    public static void Delete(string pauseEventID)
    {
        if (m_uiList.Contains(pauseEventID))
        {
            m_uiList.Remove(pauseEventID);
        }
    }

    public static void OnApplicationPause()
    {
        if (m_uiList.Count > 0)
        {
            HSDKManager.DlogCustomEventFlow(m_uiList[m_uiList.Count - 1], string.Empty, string.Empty, string.Empty);
        }
    }
}
