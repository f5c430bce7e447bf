// Part of the game server's stand-in: the accounts and the paths of the sign-in, the profile, the
// daily reset, the privileges and the mail count.
using System;
using System.Collections.Generic;

public partial class GameServer
{
    class Account
    {
        public string Uid;
        public string Nickname = "";
        public int BestScore;
        public readonly List<object> Mails = new List<object>();
        // gold, diamond, doubleGold, freeRevive: bought or not, until when, last reward taken.
        public readonly Dictionary<string, Privilege> Privileges = new Dictionary<string, Privilege>
        {
            { "gold", new Privilege() }, { "diamond", new Privilege() },
            { "doubleGold", new Privilege() }, { "freeRevive", new Privilege() },
        };
    }

    class Privilege
    {
        public bool Bought;
        public long EndTime;
        public long LastRewardTime;
    }

    Account Find(Dictionary<string, string> p)
    {
        string uid;
        Account account;
        return p.TryGetValue("uid", out uid) && m_Accounts.TryGetValue(uid, out account) ? account : null;
    }

    Reply Login(Dictionary<string, string> p)
    {
        string uid;
        if (!p.TryGetValue("uid", out uid) || uid.Length == 0) return Reply.Error(1001, "no uid");
        Account account;
        if (!m_Accounts.TryGetValue(uid, out account))
        {
            account = new Account { Uid = uid };
            m_Accounts[uid] = account;
        }
        Welcome(account);
        return Reply.Ok(new Dictionary<string, object> { { "uid", uid }, { "nickname", account.Nickname } });
    }

    Reply Register(Dictionary<string, string> p)
    {
        Account account = new Account { Uid = "u" + (m_Accounts.Count + 1) + Guid.NewGuid().ToString("N").Substring(0, 8) };
        m_Accounts[account.Uid] = account;
        return Reply.Ok(new Dictionary<string, object> { { "uid", account.Uid } });
    }

    // A nickname of 1 to 12 characters that nobody else has; with an address, the delivery form.
    Reply Profile(Dictionary<string, string> p)
    {
        if (p.ContainsKey("address")) return Delivery(p);
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        string nickname;
        if (!p.TryGetValue("nickname", out nickname) || nickname.Length == 0 || nickname.Length > 12)
            return Reply.Error(2001, "bad nickname");
        foreach (Account other in m_Accounts.Values)
            if (other != account && other.Nickname == nickname) return Reply.Error(2002, "nickname taken");
        account.Nickname = nickname;
        return Reply.Ok(new Dictionary<string, object> { { "nickname", nickname } });
    }

    Reply Reset(Dictionary<string, string> p)
    {
        return Find(p) == null ? Reply.Error(1002, "not logged in") : Reply.Ok(null);
    }

    Reply PrivilegeList(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        Dictionary<string, object> data = new Dictionary<string, object>();
        foreach (KeyValuePair<string, Privilege> kv in account.Privileges)
        {
            data[kv.Key] = new Dictionary<string, object>
            {
                { "status", kv.Value.Bought ? "1" : "0" },
                { "endTime", kv.Value.EndTime.ToString() },
                { "lastRewardTime", kv.Value.LastRewardTime.ToString() },
            };
        }
        return Reply.Ok(data);
    }

    Reply MailNumber(Dictionary<string, string> p)
    {
        Account account = Find(p);
        if (account == null) return Reply.Error(1002, "not logged in");
        return Reply.Ok(new Dictionary<string, object> { { "mailCount", account.Mails.Count } });
    }
}
