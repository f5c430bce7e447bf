/*
 * Times how long its GameObject stays enabled and, on disable, reports that span under eventId
 * when one is set.
 */
using UnityEngine;

public class DlogStayTimeCollection : MonoBehaviour {

	public string eventId = string.Empty;

    void OnEnable() {
        DlogStayTimeHelper.RecordTime();
    }

    void OnDisable() {
        if (!string.IsNullOrEmpty(eventId)) {
           DlogStayTimeHelper.ReportStayTime(eventId);
        }
    }
}
