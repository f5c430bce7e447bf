/*
 * Schedules and cancels local notifications through a Java service object. It records each
 * scheduled trigger time in PlayerPrefs under "push_" plus the id. Unregister uses that record to
 * skip ids that were never registered.
 */
using System;
using UnityEngine;

public class AndroidNotification : SingleTon<AndroidNotification>
{

    /// <summary>
    /// Created once per singleton instance, when its fields are initialized.
    /// </summary>
    AndroidJavaObject m_javaObj = new AndroidJavaObject("com.dalnorex.mygarfield.NotificationService");

    public void RemoveAllActiveNotification()
    {
        // The ids registered are those of the notification table.
        foreach (ConfigNotification ntf in ConfigNotification.datas)
        {
            Unregister(ntf.NotificationID);
        }
    }

    public void Register(int id, string name, string title, string content, DateTime triggerTime, bool repeat)
    {
        TimeSpan time = triggerTime - DateTime.Now;
        // Truncated to whole seconds; a trigger time already past gives zero or a negative value.
        int secondsFromNow = (int)time.TotalSeconds;


        // Epoch converted to local time, so stored values count local seconds since 1970.
        DateTime TIME_1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        if (PlayerPrefs.HasKey("push_" + id.ToString()))
        {
            int lastTime = PlayerPrefs.GetInt("push_" + id.ToString());
            // A saved time still in the future means a notification is pending, so it is cancelled
            // before the new one is scheduled.
            if (lastTime > (int)(DateTime.Now-TIME_1970).TotalSeconds)
            {
                Unregister(id);
            }
        }
        

        PlayerPrefs.SetInt("push_" + id.ToString(), (int)(triggerTime - TIME_1970).TotalSeconds);
        PlayerPrefs.Save();
        Debug.Log("secondsFromNow:" + secondsFromNow);

        m_javaObj.CallStatic("Register", id, name, title, content, secondsFromNow, repeat);
    }

    public void Unregister(int id)
    {
        
        // Ids with no saved record are skipped, so the native side is never asked to cancel them.
        if (!PlayerPrefs.HasKey("push_" + id.ToString()))
        {
            return;
        }


        PlayerPrefs.DeleteKey("push_" + id.ToString());
        PlayerPrefs.Save();
        m_javaObj.CallStatic("Unregister", id);
        
    }
}
