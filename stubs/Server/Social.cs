// Part of the game server's stand-in: mail (a welcome mail and a notice for each new account, kept
// until taken), friends (invitations, search by uid, the gold a friend's run leaves), the season
// rank by best score, the league running now, and the delivery form of user/profile. A few other
// accounts live on the stand-in from its start, so that search, invitations and ranks have someone
// in them: they take every invitation at once, and the first of them invites each new account.
using System;
using System.Collections.Generic;

public partial class GameServer
{
    const int MaxFriends = 5;
    const long MailLife = 7 * 86400;

    /// <summary>The social state of one account.</summary>
    class Social
    {
        public readonly List<string> Friends = new List<string>();
        public readonly List<string> Invitations = new List<string>();
        public int LastSeasonScore;
        public int Award;
        public readonly HashSet<string> AwardTakenBy = new HashSet<string>();
        public string Phone = "";
        public string Address = "";
        public bool Bot;
        public bool Welcomed;
    }

    readonly Dictionary<string, Social> m_Social = new Dictionary<string, Social>();
    readonly long m_LeagueStart = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    int m_NextMailId;

    void AddSocialPaths()
    {
        string[] names = { "小跑", "豆豆", "飞飞", "阿星", "乐乐", "多多" };
        for (int i = 0; i < names.Length; i++)
        {
            Account bot = new Account { Uid = "bot" + (i + 1), Nickname = names[i], BestScore = 1500 * (i + 1) * (i + 1) };
            m_Accounts[bot.Uid] = bot;
            Social social = SocialOf(bot);
            social.Bot = social.Welcomed = true;
            social.LastSeasonScore = 1200 * (names.Length - i);
            // The gold of its last run, as row 92001 gives it: 10 beans a 500 m.
            social.Award = bot.BestScore / 50;
        }
        m_Paths["friend/setFriendsAward"] = FriendsAward;
        m_Paths["message/list"] = MailList;
        m_Paths["message/recv"] = MailTake;
        m_Paths["friend/getFriends"] = Friends;
        m_Paths["friend/makeFriends"] = MakeFriends;
        m_Paths["friend/getFriendsRank"] = FriendsRank;
        m_Paths["user/endlessRankByScore"] = SeasonRank;
        m_Paths["user/endlessRankConfig"] = p => Reply.Ok(new List<object>
        {
            RankTier("新手组", 0, 10000, 2001), RankTier("精英组", 10000, 50000, 2002), RankTier("大师组", 50000, 0, 2003),
        });
        m_Paths["user/leagueInfo"] = LeagueInfo;
        m_Paths["user/leagueRank"] = LeagueRank;
    }

    Social SocialOf(Account account)
    {
        Social social;
        if (!m_Social.TryGetValue(account.Uid, out social)) m_Social[account.Uid] = social = new Social();
        return social;
    }

    // On an account's first login: a welcome mail with a prize and a notice; the first of the
    // other accounts invites it.
    void Welcome(Account account)
    {
        if (SocialOf(account).Welcomed) return;
        SocialOf(account).Welcomed = true;
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        account.Mails.Add(Mail(1, "欢迎新玩家", "送你一份见面礼，祝你跑得开心！", "20;1000", "12001;11001", now));
        account.Mails.Add(Mail(2, "公告", "每周一零点结算赛季排名，按名次发放奖励。", "", "", now));
        SocialOf(account).Invitations.Add("bot1");
    }

    Dictionary<string, object> Mail(int type, string title, string content, string counts, string ids, long now)
    {
        return new Dictionary<string, object>
        {
            { "id", ++m_NextMailId }, { "mail_type", type }, { "title", title }, { "content", content },
            { "prize_count", counts }, { "prize_id", ids }, { "end", now + MailLife },
        };
    }

    Reply MailList(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        account.Mails.RemoveAll(m => (long)((Dictionary<string, object>)m)["end"] <= now);
        if (account.Mails.Count == 0) return Reply.Error(501, "no mail");
        List<object> list = new List<object>();
        foreach (Dictionary<string, object> mail in account.Mails)
        {
            Dictionary<string, object> row = new Dictionary<string, object>(mail);
            row.Remove("end");
            row["leave_time"] = (long)mail["end"] - now;
            list.Add(row);
        }
        return Reply.Ok(list);
    }

    // Takes a mail (its prizes in the answer) or reads a notice; either leaves the box.
    Reply MailTake(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        string id;
        p.TryGetValue("mail_id", out id);
        Dictionary<string, object> mail = (Dictionary<string, object>)account.Mails.Find(m => ((Dictionary<string, object>)m)["id"].ToString() == id);
        if (mail == null) return Reply.Error(500, "no such mail");
        account.Mails.Remove(mail);
        if ((int)mail["mail_type"] == 2) return Reply.Ok(null);
        List<object> prizes = new List<object>();
        string[] counts = ((string)mail["prize_count"]).Split(';');
        string[] ids = ((string)mail["prize_id"]).Split(';');
        for (int i = 0; i < ids.Length; i++)
            prizes.Add(new Dictionary<string, object> { { "prize_id", int.Parse(ids[i]) }, { "prize_count", int.Parse(counts[i]) } });
        return Reply.Ok(prizes);
    }

    Dictionary<string, object> FriendRow(Account other, Account viewer)
    {
        Social social = SocialOf(other);
        return new Dictionary<string, object>
        {
            { "uid", other.Uid }, { "nickname", other.Nickname }, { "head", "0" },
            { "goldAwardNum", social.AwardTakenBy.Contains(viewer.Uid) ? 0 : social.Award },
            { "topScore", other.BestScore }, { "role_level", 0 },
        };
    }

    Reply Friends(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        Social social = SocialOf(account);
        List<object> friends = new List<object>(), strangers = new List<object>(), invitations = new List<object>();
        foreach (Account other in m_Accounts.Values)
        {
            if (other == account) continue;
            if (social.Friends.Contains(other.Uid)) friends.Add(FriendRow(other, account));
            else if (social.Invitations.Contains(other.Uid)) invitations.Add(FriendRow(other, account));
            else if (other.Nickname.Length > 0 && !SocialOf(other).Invitations.Contains(account.Uid)) strangers.Add(FriendRow(other, account));
        }
        return Reply.Ok(new Dictionary<string, object>
        {
            { "myself", FriendRow(account, account) }, { "rewardInfo", social.Friends.Count },
            { "friends", friends }, { "stranger", strangers }, { "byFriends", invitations },
        });
    }

    // type 1 invite, 2 delete, 3 accept, 4 ignore, 5 search. An invitation to one of the stand-in's
    // own accounts is taken at once.
    Reply MakeFriends(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        string friendId, type;
        p.TryGetValue("friendId", out friendId);
        p.TryGetValue("type", out type);
        Account other;
        if (friendId == null || friendId == account.Uid || !m_Accounts.TryGetValue(friendId, out other)) return Reply.Error(2020, "no such player");
        Social mine = SocialOf(account), theirs = SocialOf(other);
        switch (type)
        {
            case "2":
                mine.Friends.Remove(other.Uid);
                theirs.Friends.Remove(account.Uid);
                return Reply.Ok(null);
            case "4":
                mine.Invitations.Remove(other.Uid);
                return Reply.Ok(null);
            case "3":
                if (!mine.Invitations.Contains(other.Uid)) return Reply.Error(2020, "no such invitation");
                break;
            case "1":
            case "5":
                break;
            default:
                return Reply.Error(10000, "no such operation");
        }
        if (mine.Friends.Contains(other.Uid)) return Reply.Error(2002, "already friends");
        if (mine.Friends.Count >= MaxFriends) return Reply.Error(2003, "own list full");
        if (type != "3" && theirs.Invitations.Contains(account.Uid)) return Reply.Error(2004, "already invited");
        if (theirs.Friends.Count >= MaxFriends) return Reply.Error(2005, "their list full");
        if (type == "5") return Reply.Ok(FriendRow(other, account));
        if (type == "1" && !theirs.Bot)
        {
            theirs.Invitations.Add(account.Uid);
            return Reply.Ok(null);
        }
        mine.Invitations.Remove(other.Uid);
        theirs.Invitations.Remove(account.Uid);
        mine.Friends.Add(other.Uid);
        theirs.Friends.Add(account.Uid);
        return Reply.Ok(null);
    }

    Reply FriendsRank(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        List<Account> players = new List<Account> { account };
        foreach (string uid in SocialOf(account).Friends) players.Add(m_Accounts[uid]);
        players.Sort((a, b) => b.BestScore.CompareTo(a.BestScore));
        List<object> rows = new List<object>();
        Dictionary<string, object> mine = null;
        for (int i = 0; i < players.Count; i++)
        {
            Dictionary<string, object> row = new Dictionary<string, object>
            {
                { "uid", players[i].Uid }, { "nickname", players[i].Nickname }, { "head", "0" }, { "level", 1 },
                { "role_id", 0 }, { "role_level", 0 }, { "topScore", players[i].BestScore }, { "rank", i + 1 },
            };
            rows.Add(row);
            if (players[i] == account) mine = row;
        }
        return Reply.Ok(new Dictionary<string, object> { { "myRank", mine }, { "rankInfo", rows } });
    }

    // Upload (awardCount): the gold of the sender's run, for each friend to take once.
    // Take (type 4): the friend's gold not yet taken.
    Reply FriendsAward(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        string friendId, count;
        if (!p.TryGetValue("friendId", out friendId))
        {
            int award;
            if (!p.TryGetValue("awardCount", out count) || !int.TryParse(count, out award)) return Reply.Error(1003, "no award");
            SocialOf(account).Award = award;
            SocialOf(account).AwardTakenBy.Clear();
            return award > 0 ? Reply.Ok(null) : Reply.Error(1003, "no award");
        }
        Account other;
        if (!SocialOf(account).Friends.Contains(friendId) || !m_Accounts.TryGetValue(friendId, out other)) return Reply.Error(2020, "not a friend");
        Social theirs = SocialOf(other);
        int gold = theirs.AwardTakenBy.Add(account.Uid) ? theirs.Award : 0;
        return Reply.Ok(new Dictionary<string, object> { { "gold", gold } });
    }

    /// <summary>Accounts with a score above 0, best first, with their score.</summary>
    List<KeyValuePair<Account, int>> Ranked(Func<Account, int> score)
    {
        List<KeyValuePair<Account, int>> ranked = new List<KeyValuePair<Account, int>>();
        foreach (Account other in m_Accounts.Values)
            if (score(other) > 0) ranked.Add(new KeyValuePair<Account, int>(other, score(other)));
        ranked.Sort((a, b) => b.Value.CompareTo(a.Value));
        return ranked;
    }

    static Dictionary<string, object> RankRow(Account account, int score, int rank)
    {
        return new Dictionary<string, object>
        {
            { "userId", account.Uid }, { "nickname", account.Nickname }, { "head", "0" }, { "score", score },
            { "rank", rank }, { "role_id", 0 }, { "role_level", 0 }, { "level", 1 },
        };
    }

    /// <summary>The rows of a ranking from begin on, my own row, and the rows near mine.</summary>
    static void RankRows(List<KeyValuePair<Account, int>> ranked, Account account, int begin, int count,
        out List<object> rows, out Dictionary<string, object> mine, out List<object> near)
    {
        rows = new List<object>();
        near = new List<object>();
        int at = ranked.FindIndex(r => r.Key == account);
        mine = RankRow(account, at < 0 ? 0 : ranked[at].Value, at + 1);
        for (int i = 0; i < ranked.Count; i++)
        {
            if (i >= begin && i < begin + count) rows.Add(RankRow(ranked[i].Key, ranked[i].Value, i + 1));
            if (at >= 0 && Math.Abs(i - at) <= 2) near.Add(RankRow(ranked[i].Key, ranked[i].Value, i + 1));
        }
    }

    // This season ends at the next Monday 00:00 (UTC); it ranks best scores, the last one the
    // scores kept from it.
    Reply SeasonRank(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        int begin, count;
        string text;
        if (!p.TryGetValue("indexbegin", out text) || !int.TryParse(text, out begin)) begin = 0;
        if (!p.TryGetValue("indexcount", out text) || !int.TryParse(text, out count)) count = 50;
        List<object> rows, near, lastRows, lastNear;
        Dictionary<string, object> mine, lastMine;
        RankRows(Ranked(a => a.BestScore), account, begin, count, out rows, out mine, out near);
        RankRows(Ranked(a => SocialOf(a).LastSeasonScore), account, 0, count, out lastRows, out lastMine, out lastNear);
        DateTime today = DateTime.UtcNow.Date;
        DateTime end = today.AddDays(((int)DayOfWeek.Monday - (int)today.DayOfWeek + 6) % 7 + 1);
        return Reply.Ok(new Dictionary<string, object>
        {
            { "myRank", mine }, { "lastMyRank", lastMine }, { "rank", rows }, { "lastRank", lastRows }, { "userRank", near },
            { "seasonendtime", new DateTimeOffset(end).ToUnixTimeSeconds() },
        });
    }

    static Dictionary<string, object> RankTier(string name, int from, int to, int rewardId)
    {
        return new Dictionary<string, object>
        {
            { "ListName", name }, { "RewardStartNum", from }, { "RewardEndNum", to }, { "Entity", 0 },
            { "RewardId", rewardId }, { "RewardNum", 1 }, { "RewardDesc", name + "赛季奖励" },
        };
    }

    // One score league, running for 7 days from the stand-in's start, prizes claimed 2 days more.
    Reply LeagueInfo(Dictionary<string, string> p)
    {
        if (Find(p) == null) return Reply.Error(1002, "not logged in");
        List<object> rewards = new List<object>();
        string[] prizes = { "第1名：毛绒抱枕", "第2-3名：纪念徽章", "第4-10名：钻石×100" };
        int[,] places = { { 1, 1 }, { 2, 3 }, { 4, 10 } };
        for (int i = 0; i < prizes.Length; i++)
            rewards.Add(new Dictionary<string, object> { { "rewardStartNum", places[i, 0] }, { "rewardEndNum", places[i, 1] }, { "rewardDesc", prizes[i] } });
        return Reply.Ok(new Dictionary<string, object>
        {
            { "activityId", 1 }, { "activityType", 1 }, { "collectItemId", 0 },
            { "startTime", m_LeagueStart }, { "endTime", m_LeagueStart + 7 * 86400 }, { "prizeEndTime", m_LeagueStart + 9 * 86400 },
            { "help", "比赛期间单局最高分计入排名，比赛结束后按名次领取奖品。" }, { "rewards", rewards },
        });
    }

    Reply LeagueRank(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        List<object> rows, near;
        Dictionary<string, object> mine;
        RankRows(Ranked(a => a.BestScore), account, 0, 50, out rows, out mine, out near);
        return Reply.Ok(new Dictionary<string, object> { { "myRank", mine }, { "rank", rows } });
    }

    // The league's delivery form: the real name, phone and address kept with the account, whose
    // nickname stays.
    Reply Delivery(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        string name, phone, address;
        p.TryGetValue("nickname", out name);
        p.TryGetValue("phone", out phone);
        p.TryGetValue("address", out address);
        if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(phone) || string.IsNullOrEmpty(address)) return Reply.Error(10000, "invalid");
        SocialOf(account).Phone = phone;
        SocialOf(account).Address = address;
        return Reply.Ok(null);
    }
}
