/*
 * Schedules local Android reminders about the pet when the app is paused and clears shown ones
 * when it resumes, but only if GlobalConfig enables notifications. Awake reads the morning and
 * afternoon reminder times from the game config. Start sorts ConfigNotification entries into
 * generic, home-need and home-clean groups, and a HomeDataMgr subscription flags raised pet
 * values. CheckNotification projects each need value at its per-minute decay rate to six coming
 * slots and picks a matching reminder for any value predicted below 3000. It may also add one
 * reminder for the earliest moment a value crosses that level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NotificationMgr : MonoBehaviour
{
    private static NotificationMgr m_instance;
    public static NotificationMgr instance
    {
        get
        {
            return m_instance;
        }
    }

    private ConfigNotification m_homeCleanNtf;
    private List<ConfigNotification> m_homeNtfList = new List<ConfigNotification> ();
    private List<ConfigNotification> m_normalNtfList = new List<ConfigNotification> ();
    /// <summary>
    /// Set when a non-clean pet value rises or when the component is enabled, and cleared after
    /// each pause, so it marks gains since the last scheduling.
    /// </summary>
    private bool m_addedHomeValue = false;

    /// <summary>
    /// The defaults of 11:30 and 17:30 apply when the config is absent or its time text cannot be
    /// parsed.
    /// </summary>
    private int MorningHours = 11;
    private int MorningMinutes = 30;
    private int AfternoonHours = 17;
    private int AfternoonMinutes = 30;
    
    void Awake()
    {
        if (GlobalConfig.m_bIsOpenNotification)
        {
            InitNotificationFromConfig();

            // instance is assigned only when notifications are enabled; otherwise it stays null.
            m_instance = this;
            DontDestroyOnLoad(this.gameObject);
            Debug.Log("NotificationMgr");
            AndroidNotification.Instance.RemoveAllActiveNotification();
        }
    }

    void Start()
    {
        if (GlobalConfig.m_bIsOpenNotification)
        {
            for (int i = 0; i < ConfigNotification.datas.Length; i++)
            {
                var configNotification = ConfigNotification.datas[i];
                // Type 0 entries are generic reminders and Type 1 entries are home reminders
                // matched by SubType. SubType 4 is the clean reminder, and only the last such
                // entry is kept; other types are ignored.
                if (configNotification.Type == (int)NotificationType.NORMAL)
                {
                    m_normalNtfList.Add(configNotification);
                }
                else if (configNotification.Type == (int)NotificationType.HOME)
                {
                    if (configNotification.SubType == (int)HOME_ROLE_VALUE_TYPE.CLEAN)
                    {
                        m_homeCleanNtf = configNotification;
                    }
                    else
                    {
                        m_homeNtfList.Add(configNotification);
                    }
                }
            }
        }
    }

    private void InitNotificationFromConfig()
    {
        if (ConfigGameConfig.datas != null && ConfigGameConfig.datas.Length > 0)
        {
            var config = ConfigGameConfig.datas[0];
            if (config != null)
            {
                try
                {
                    string s1 = config.NotificationMorning;
                    // The two times are parsed one after the other: if the afternoon text fails,
                    // the morning time already read is kept and the afternoon default stays.
                    var t1 = Convert.ToDateTime(s1);
                    MorningHours = t1.Hour;
                    MorningMinutes = t1.Minute;

                    string s2 = config.NotificationAfternoon;
                    var t2 = Convert.ToDateTime(s2);
                    AfternoonHours = t2.Hour;
                    AfternoonMinutes = t2.Minute;
                }
                catch (Exception exc)
                {
                    Debug.LogError(exc);
                }
            }
        }
    }

    void OnEnable()
    {
        if (GlobalConfig.m_bIsOpenNotification)
        {

            HomeDataMgr.instance.RoleValueChange += RoleValueChangeHandler;
            // Counting enable as a gain makes the first pause also schedule the earliest-crossing
            // reminder.
            m_addedHomeValue = true;
        }
    }

    void OnDisable()
    {
        if (GlobalConfig.m_bIsOpenNotification)
        {
            HomeDataMgr.instance.RoleValueChange -= RoleValueChangeHandler;
        }
    }

    void RoleValueChangeHandler(int roleId, HOME_ROLE_VALUE_TYPE valueType, int changeValue)
    {
        // Decreases, and changes to the clean value, leave the flag as it is.
        if (valueType != HOME_ROLE_VALUE_TYPE.CLEAN && changeValue > 0)
        {
            m_addedHomeValue = true;
        }
    }

    public void CheckNotification()
    {
        if (ElfMgr.ElfData == null)
        {
            return;
        }
        if (!GlobalConfig.m_bIsOpenNotification)
        {
            return ;
        }
		
        if (!DatacontrollerMgr.shareInstance().IsUIReady)
        {
            return ;
        }
        
        // Server time is used instead of the device clock, both here and in NotificationMsg.
        DateTime currentTime = Utils.GetTime(ServerTime.Instance.CurrentTimeStamp.ToString());
        List<DateTime> dateList = new List<DateTime>();
        // Builds six slots: today, tomorrow and the day after, each at the morning and the
        // afternoon time.
        for (int i = 0; i < 3; i++)
        {
            DateTime morningTime = currentTime.Date;
            morningTime = morningTime.AddDays(i);
            morningTime = morningTime.AddHours(MorningHours);
            morningTime = morningTime.AddMinutes(MorningMinutes);
            dateList.Add(morningTime);
            DateTime afternoonTime = currentTime.Date;
            afternoonTime = afternoonTime.AddDays(i);
            afternoonTime = afternoonTime.AddHours(AfternoonHours);
            afternoonTime = afternoonTime.AddMinutes(AfternoonMinutes);
            dateList.Add(afternoonTime);
        }

        HOME_ROLE_VALUE_TYPE[] checkTypes = new HOME_ROLE_VALUE_TYPE[] 
        {
            HOME_ROLE_VALUE_TYPE.HAPPY ,
            HOME_ROLE_VALUE_TYPE.FULL ,
            HOME_ROLE_VALUE_TYPE.COMFORT ,
            HOME_ROLE_VALUE_TYPE.SLEEP,                
        };

        ConfigElfInitData initData = ConfigElfInitData.GetByKey(ElfMgr.ElfData.selectedElfId);
        if (initData == null || ElfMgr.ElfData == null || GDM.GameData == null || GDM.GameData.HomeData == null)
        {
            return;
        } 
        // Per-minute decay rates indexed by the integer value of each HOME_ROLE_VALUE_TYPE, so the
        // list needs an entry for every checked type.
        int[] downValues = Utils.ConvertStringArrayToIntArray(initData.TimeReduceHomeValue.Split(','));
        HomeRoleData homeRoleData = HomeDataMgr.instance.GetRoleData(ElfMgr.ElfData.selectedElfId);
        for (int i = 0; i < dateList.Count; i++)
        {
            // Slots already past are skipped: at 14:00, today's 11:30 slot is dropped and five
            // remain.
            if (dateList[i] < currentTime)
            {
                continue;
            }

            ConfigNotification ntf = null;
            if (DatacontrollerMgr.shareInstance().IsUIReady)
            {
                List<HOME_ROLE_VALUE_TYPE> needList = new List<HOME_ROLE_VALUE_TYPE>();
                for (int j = 0; j < checkTypes.Length; j++)
                {
                    // Sleep is not checked while the pet is sleeping.
                    if (checkTypes[j] == HOME_ROLE_VALUE_TYPE.SLEEP && homeRoleData.Sleeping)
                    {
                        continue;
                    }
                    
                    int value = homeRoleData.Values[(int)checkTypes[j]];
                    // Linear projection truncated to int: a value of 5000 falling 2 per minute is
                    // 3800 at a slot 600 minutes away and 2600 at 1200 minutes, which counts as a
                    // need.
                    value -= (int)(downValues[(int)checkTypes[j]] * (dateList[i] - currentTime).TotalMinutes);
                    if (value < HomeDataMgr.NEED_ROLE_VALUE)
                    {
                        needList.Add(checkTypes[j]);
                    }
                }
                if (needList.Count > 0)
                {
                    // Chooses a random need, then a random home reminder whose SubType equals that
                    // need's integer value; if no reminder matches, the slot falls through to the
                    // clean check.
                    HOME_ROLE_VALUE_TYPE type = needList[UnityEngine.Random.Range(0, needList.Count)];
                    List<ConfigNotification> typeHomeList = new List<ConfigNotification>();
                    for (int j = 0; j < m_homeNtfList.Count; j++)
                    {
                        if (m_homeNtfList[j].SubType == (int)type)
                        {
                            typeHomeList.Add(m_homeNtfList[j]);
                        }
                    }

                    if (typeHomeList.Count > 0)
                    {
                        ntf = typeHomeList[UnityEngine.Random.Range(0, typeHomeList.Count)];
                    }
                }
                // The fallback is the clean reminder when cleanliness is predicted under 3000,
                // otherwise a random generic one; if no clean reminder was configured, the slot
                // gets nothing.
                if (ntf == null)
                {
                    int value = homeRoleData.Values[(int)HOME_ROLE_VALUE_TYPE.CLEAN];
                    value -= (int)(downValues[(int)HOME_ROLE_VALUE_TYPE.CLEAN] * (dateList[i] - currentTime).TotalMinutes);
                    if (value < HomeDataMgr.NEED_ROLE_VALUE)
                    {
                        ntf = m_homeCleanNtf;
                    }
                    else if(m_normalNtfList.Count > 0)
                    {
                        ntf = m_normalNtfList[UnityEngine.Random.Range(0, m_normalNtfList.Count)];
                    }
                }
            }
            else if (m_normalNtfList.Count > 0)
            {
                ntf = m_normalNtfList[UnityEngine.Random.Range(0, m_normalNtfList.Count)];
            }

            if (ntf != null)
            {
                NotificationMsg(ntf.NotificationID, ntf.Title, ntf.Content, dateList[i], ntf.IconPath);
            }
        }

        Debug.Log("=====================     m_addedHomeValue = " + m_addedHomeValue);
        // Adds one reminder for the first value to reach 3000 from now, on top of the slot
        // reminders.
        if (m_addedHomeValue)
        {
            DateTime retTime = currentTime;
            int retType = -1;
            for (int i = 0; i < checkTypes.Length; i++)
            {
                if (checkTypes[i] == HOME_ROLE_VALUE_TYPE.SLEEP && homeRoleData.Sleeping)
                {
                    continue;
                }
                int value = homeRoleData.Values[(int)checkTypes[i]];
                if (value >= HomeDataMgr.NEED_ROLE_VALUE)
                {
                    // Minutes until the value reaches 3000, rounded up: 3500 falling 2 per minute
                    // gives 250 minutes. A value of exactly 3000 gives the current time and is not
                    // taken.
                    DateTime changedTime = currentTime.AddMinutes(Mathf.CeilToInt((value - HomeDataMgr.NEED_ROLE_VALUE) * 1f / downValues[(int)checkTypes[i]]));
                    if (changedTime > currentTime)
                    {
                        // Keeps the earliest crossing; when two times are equal, the type checked
                        // first stays.
                        if (retType == -1 || retTime > changedTime)
                        {
                            retTime = changedTime;
                            retType = (int)checkTypes[i];
                        }
                    }
                }
                else
                {
                    // A value already below 3000 wins at once and is scheduled for the current
                    // time.
                    retType = (int)checkTypes[i];
                    retTime = currentTime;
                    break;
                }
            }
            Debug.Log("=====================     type = " + retType);
            if (retType != -1)
            {
                List<ConfigNotification> typeHomeList = new List<ConfigNotification>();
                for (int j = 0; j < m_homeNtfList.Count; j++)
                {
                    if (m_homeNtfList[j].SubType == retType)
                    {
                        typeHomeList.Add(m_homeNtfList[j]);
                    }
                }

                if (typeHomeList.Count > 0)
                {
                    ConfigNotification ntf = typeHomeList[UnityEngine.Random.Range(0, typeHomeList.Count)];
                    NotificationMsg(ntf.NotificationID, ntf.Title, ntf.Content, retTime, ntf.IconPath);
                }
            }
        }
    }

    private void NotificationMsg(int id, string title, string content, DateTime date, string iconFileName)
    {
        DateTime currentTime = Utils.GetTime(ServerTime.Instance.CurrentTimeStamp.ToString());
        double totalSeconds = (date - currentTime).TotalSeconds;
        if (GlobalConfig.IsShowNotificationTime)
        {
            // Debug option: puts the local, server and scheduled times and the delay in seconds
            // before the text.
            content = "本地时间" + DateTime.Now.ToString() + "\r\n服务器时间：" + currentTime.ToString() + "\r\n推送时间 ： " + date.ToString() + "\r\n间隔秒数 ： " + totalSeconds.ToString() + "\r\n" + content;
        }
        // The delay in seconds appears only in that debug text; the reminder is registered with
        // the absolute date.
        AndroidNotification.Instance.Register(id, "garfield", title, content, date, false);
    }

    private void OnApplicationPause(bool isPause)
    {
        if (!DatacontrollerMgr.shareInstance().IsUIReady)
        {
            return ;
        }

        if (GlobalConfig.m_bIsOpenNotification)
        {
            if (isPause)
            {
                CheckNotification();
                // Reset after scheduling, so the next pause reacts only to gains made after this
                // one.
                m_addedHomeValue = false;
            }
            else
            {
                GlobalConfig.MyDebugLog("[notification]清除所有推送",Log_Type.Normal); 
                AndroidNotification.Instance.RemoveAllActiveNotification();
            }
        }
    }
}
