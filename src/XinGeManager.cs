/*
 * Schedules the game's local push notifications through DsTrack. A caller invokes
 * AddLocalNotification on the lazily created singleton. When GlobalConfig.IsLocalXinGe is set, it
 * clears all pending local notifications, and HandleData then rebuilds them from
 * ConfigXinGeLocalData.datas. Rows of type 1 fire after a delay from now, and rows of type 2 fire
 * at a clock time later today. Championship start and end notices are added only when a cooldown
 * stored in GDM.GameData has passed.
 */
using System;
using UnityEngine;

public class XinGeManager
{
    private static XinGeManager _instance = null;

    public static XinGeManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new XinGeManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 设置信鸽相关参数
    /// 相关文档地址：http://xg.qq.com/docs/fordeveloper/tpns_for_integration/tpns_integration_guide.html#unity-setting
    /// </summary>
    /// 
    public void AddLocalNotification()
    {
        if (!GlobalConfig.IsLocalXinGe)
            return;
        // Clearing first means each call replaces the pending set instead of stacking duplicates,
        // since HandleData adds everything again.
        DsTrack.XGClearLocalNotification();
        HandleData();
    }

    void HandleData()
    {
        var datas = ConfigXinGeLocalData.datas;
        if(datas == null || datas.Length <= 0)
            return;
        for (int i = 0; i < datas.Length; i++)
        {
            var item = datas[i];
            string outDate = string.Empty;
            string outtHour = string.Empty;
            string outMin = string.Empty;
            // For type 1, hour and min are a delay from now, not a clock time; formatLocalTime
            // turns them into date, hour and minute strings.
            if (item.type == 1)
            {
                this.formatLocalTime(ref outDate,ref outtHour,ref outMin,item.hour, item.min);
                DsTrack.XGAddLocalNotification(item.title,item.content, outDate, outtHour, outMin);
            }
            else if (item.type == 2)
            {
                DateTime clientTime = DateTime.Now;
                DateTime serverTime = DateTime.Now;
                // If at least one friend is stored, the content is replaced by an invite naming a
                // randomly chosen friend; with no friends, the configured content is kept.
                if (GDM.LocalFriendData.LocalFriendDataList.Count > 0)
                {
                    int randomid = UnityEngine.Random.Range(0, GDM.LocalFriendData.LocalFriendDataList.Count);
                    var data = GDM.LocalFriendData.LocalFriendDataList[randomid];
                    item.content = $"好友 {data.nickname}" + " 邀您一起战斗！";
                }
                // This loop runs once with j = 0, so serverTime is the current local time and only
                // today is considered.
                for (int j = 0; j < 1; j++)
                {
                    serverTime = clientTime.AddDays(j);
                    outDate = serverTime.ToString("yyyyMMdd");
                    outtHour = $"{item.hour}";
                    outMin = $"{item.min}";
                    //判断周几
                    if (item.week == 0 || item.week == GetWeek())
                    {
                        // A week value of 0 matches every day; any other value must equal GetWeek.
                        // Only times still ahead today are added: at 14:30, rows for 14:45 and
                        // 16:00 are added, while rows for 14:10 and 09:00 are skipped.
                        if (serverTime.Hour < item.hour)
                        {
                            DsTrack.XGAddLocalNotification(item.title,item.content, outDate, outtHour, outMin);
                        }
                        else if (serverTime.Hour == item.hour && serverTime.Minute < item.min)
                        {
                            DsTrack.XGAddLocalNotification(item.title,item.content, outDate, outtHour, outMin);
                        }
                    }
                }
            }
        }

        if (GDM.GameData != null)
        {
            // The cooldown is 3*60*60 = 10800 timestamp units. The stamp is updated before the
            // activity check, so the window restarts even when no championship notice is added.
            if (ServerTime.Instance.CurrentTimeStamp - GDM.GameData.mLastPushSeerCupXinGeTime >= 3 * 60 * 60)
            {
                GDM.GameData.mLastPushSeerCupXinGeTime = ServerTime.Instance.CurrentTimeStamp;

                if(ChampionshipMgr.Instance.CurrentActivityState != LEAGUE_STATE.NONE&& ChampionshipMgr.Instance.CurrentActivityState != LEAGUE_STATE.ACTIVITY_END)
                {
                    var seerTime = ChampionshipMgr.Instance.ActivityStartTime;
                    DateTime openTime = Utils.GetTime(seerTime.ToString());
                    DsTrack.XGAddLocalNotification("赛尔杯联赛", "赛尔杯联赛已经开启，丰厚的奖励正在向您招手，快来看看吧", openTime.ToString("yyyyMMdd"), openTime.ToString("HH"), openTime.ToString("mm"));

                    DateTime endTime = Utils.GetTime(ChampionshipMgr.Instance.ActivityEndTime.ToString());
                    DsTrack.XGAddLocalNotification("赛尔杯联赛", "赛尔杯联赛已经圆满闭幕，快来领取奖励吧", endTime.ToString("yyyyMMdd"), endTime.ToString("HH"), endTime.ToString("mm"));
                }
                
            }
        }
    }
    /// <summary>
    /// 延迟计算出具体时间，获取相关时间字符串参数
    /// </summary>
    /// <param name="outData"></param>
    /// <param name="outHour"></param>
    /// <param name="outMin"></param>
    private void formatLocalTime(ref string outData,ref string outHour,ref string outMin,int delayHour,int delayMin)
    {
        // Adding the delay to local time rolls the date over: at 22:50, a 1 h 20 min delay gives
        // tomorrow's date, hour "00" and minute "10".
        DateTime nowDateTime = DateTime.Now;
        DateTime delayTime = nowDateTime.AddHours(delayHour);
        delayTime = delayTime.AddMinutes(delayMin);
        outData = delayTime.ToString("yyyyMMdd");
        outHour = delayTime.ToString("HH");
        outMin = delayTime.ToString("mm");
    }

    private int GetWeek()
    {
        // Maps Monday through Sunday to 1 through 7, the values compared against item.week in
        // HandleData.
        string week = DateTime.Today.DayOfWeek.ToString().ToLower();

        switch (week)
        {
            case "monday":
                return 1;
            case "tuesday":
                return 2;
            case "wednesday":
                return 3;
            case "thursday":
                return 4;
            case "friday":
                return 5;
            case "saturday":
                return 6;
            case "sunday":
                return 7;
            default:
                return 0;
        }
    }
}
