/*
 * Sends ButtonEventID as a custom event with empty extra fields when OnClick runs; an empty ID
 * only logs an error naming the GameObject.
 */
using UnityEngine;

public class HDlog_Button_event : MonoBehaviour
{

    public string ButtonEventID;

    public void OnClick()
    {
        if (string.IsNullOrEmpty(ButtonEventID))
        {
            Debug.LogError(string.Format("ButtonName is null {0}", gameObject.name));
            return;
        }
        HSDKManager.DlogCustomEventFlow(ButtonEventID, string.Empty, string.Empty, string.Empty);
    }
}
