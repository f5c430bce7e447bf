// Part of the game server's stand-in: the shop's paths. common/prop answers with the shop rows, the
// gift offers and the feature switches of the data file ServerConfig.json (copied beside the
// program by the build; edit it to change what the server offers, e.g. to open the scene theme or
// announce a newer version), read on each request, and the limited-time activity (the letter
// collecting) when the file has an "activity" with its id and the hours it runs from the server's
// start; game/getPrivilegeConf with its recharge
// rebates, which run from the server's start for the hours the file gives. The privileges are
// bought and their daily rewards taken per account; so are the month card and its daily award.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

public partial class GameServer
{
    static readonly string ConfigFile = Path.Combine(AppContext.BaseDirectory, "ServerConfig.json");
    static readonly string[] ConfigLists = { "shop", "gift", "switch" };
    const long DayMilliseconds = 24L * 3600 * 1000;

    readonly long m_StartTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    // The month card of each uid: until when (seconds) and the day of the last award (yyyyMMdd).
    readonly Dictionary<string, MonthCard> m_MonthCards = new Dictionary<string, MonthCard>();

    class MonthCard
    {
        public long EndTime;
        public int AwardDay;
    }

    void AddShopPaths()
    {
        m_Paths["game/setPrivilege"] = SetPrivilege;
        m_Paths["game/getPrivilegeConf"] = RebateConfig;
        m_Paths["user/activateUserService"] = ActivateUserService;
        m_Paths["user/readUserService"] = ReadUserService;
        m_Paths["user/getServiceAward"] = GetServiceAward;
    }

    static JsonDocument ReadConfig()
    {
        return JsonDocument.Parse(File.ReadAllText(ConfigFile));
    }

    // The data file's lists and activity with the key of this answer (the game sends it back next time).
    Reply ServerConfig(Dictionary<string, string> p)
    {
        Dictionary<string, object> data = new Dictionary<string, object>();
        using (JsonDocument config = ReadConfig())
        {
            JsonElement list, activity;
            foreach (string name in ConfigLists)
                if (config.RootElement.TryGetProperty(name, out list)) data[name] = list.Clone();
            if (config.RootElement.TryGetProperty("activity", out activity))
            {
                data["activity"] = new Dictionary<string, object>
                {
                    { "id", activity.GetProperty("id").GetInt32() },
                    { "starttime", m_StartTime },
                    { "endtime", m_StartTime + activity.GetProperty("hours").GetInt64() * 3600 },
                };
            }
        }
        data["key"] = File.GetLastWriteTimeUtc(ConfigFile).Ticks.ToString();
        return Reply.Ok(data);
    }

    // The rebates of the data file: costid, rewardnum and hours from the server's start.
    Reply RebateConfig(Dictionary<string, string> p)
    {
        List<object> awards = new List<object>();
        using (JsonDocument config = ReadConfig())
        {
            JsonElement list;
            if (config.RootElement.TryGetProperty("rebate", out list))
                foreach (JsonElement rebate in list.EnumerateArray())
                {
                    awards.Add(new Dictionary<string, object>
                    {
                        { "costid", rebate.GetProperty("costid").GetInt32() },
                        { "rewardnum", rebate.GetProperty("rewardnum").GetInt32() },
                        { "starttime", m_StartTime },
                        { "endtime", m_StartTime + rebate.GetProperty("hours").GetInt64() * 3600 },
                    });
                }
        }
        if (awards.Count == 0) return Reply.Error(5001, "no rebate");
        return Reply.Ok(new Dictionary<string, object> { { "config", new Dictionary<string, object> { { "awardlist", awards } } } });
    }

    // type 1 buys the privilege for 30 days; type 2 takes today's reward of a bought one.
    Reply SetPrivilege(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        string name, type;
        Privilege privilege;
        if (!p.TryGetValue("privilege", out name) || !account.Privileges.TryGetValue(name, out privilege))
            return Reply.Error(3001, "no such privilege");
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        p.TryGetValue("type", out type);
        if (type == "1")
        {
            privilege.Bought = true;
            privilege.EndTime = Math.Max(now, privilege.EndTime) + 30 * DayMilliseconds;
        }
        else if (type == "2")
        {
            if (!privilege.Bought || privilege.EndTime <= now) return Reply.Error(3002, "privilege not bought");
            if (Day(privilege.LastRewardTime / 1000) == Day(now / 1000)) return Reply.Error(3003, "reward taken today");
            privilege.LastRewardTime = now;
        }
        else return Reply.Error(3001, "bad type");
        return Reply.Ok(null);
    }

    Reply ActivateUserService(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        MonthCard card;
        if (!m_MonthCards.TryGetValue(account.Uid, out card)) m_MonthCards[account.Uid] = card = new MonthCard();
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        card.EndTime = Math.Max(now, card.EndTime) + 30 * 24 * 3600;
        return Reply.Ok(CardState(card, now));
    }

    // 11000: the account has never had a card.
    Reply ReadUserService(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        MonthCard card;
        if (!m_MonthCards.TryGetValue(account.Uid, out card)) return Reply.Error(11000, "no service");
        return Reply.Ok(CardState(card, DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
    }

    Reply GetServiceAward(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        MonthCard card;
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (!m_MonthCards.TryGetValue(account.Uid, out card) || card.EndTime <= now) return Reply.Error(11000, "no service");
        if (card.AwardDay == Day(now)) return Reply.Error(11001, "award taken today");
        card.AwardDay = Day(now);
        return Reply.Ok(CardState(card, now));
    }

    // status 1: nothing to take today (taken, or the card has run out); 0: today's award waits.
    static Dictionary<string, object> CardState(MonthCard card, long now)
    {
        bool waiting = card.EndTime > now && card.AwardDay != Day(now);
        return new Dictionary<string, object> { { "endtime", card.EndTime }, { "status", waiting ? 0 : 1 } };
    }

    // The local day of a time in seconds as yyyyMMdd, as the game counts its days.
    static int Day(long seconds)
    {
        DateTime day = DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
        return day.Year * 10000 + day.Month * 100 + day.Day;
    }
}
