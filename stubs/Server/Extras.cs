// Part of the game server's stand-in: the limited-time activity (the letter collecting) that the
// config reply (common/prop) carries. The data file ServerConfig.json's "activity" gives its id and
// how many hours it runs from the server's start; without that entry no activity is on.
using System;
using System.Collections.Generic;
using System.Text.Json;

public partial class GameServer
{
    partial void AddExtrasPaths()
    {
        Func<Dictionary<string, string>, Reply> config = m_Paths["common/prop"];
        m_Paths["common/prop"] = p => AddActivity(config(p));
    }

    Reply AddActivity(Reply reply)
    {
        Dictionary<string, object> data = reply.Data as Dictionary<string, object>;
        using (JsonDocument config = ReadConfig())
        {
            JsonElement activity;
            if (data != null && config.RootElement.TryGetProperty("activity", out activity))
            {
                data["activity"] = new Dictionary<string, object>
                {
                    { "id", activity.GetProperty("id").GetInt32() },
                    { "starttime", m_StartTime },
                    { "endtime", m_StartTime + activity.GetProperty("hours").GetInt64() * 3600 },
                };
            }
        }
        return reply;
    }
}
