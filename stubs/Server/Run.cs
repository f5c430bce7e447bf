// Part of the game server's stand-in: the paths of a finished run, the score upload (each
// account keeps its best endless score) and the friend reward of the run's distance.
using System.Collections.Generic;

public partial class GameServer
{
    partial void AddRunPaths()
    {
        m_Paths["user/updateEndlessScore"] = UpdateEndlessScore;
        m_Paths["friend/setFriendsAward"] = SetFriendsAward;
    }

    Reply UpdateEndlessScore(Dictionary<string, string> p)
    {
        Account account = Find(p);
        string value;
        int score;
        if (account == null) return Reply.Error(1002, "no such account");
        if (!p.TryGetValue("endlessScore", out value) || !int.TryParse(value, out score)) return Reply.Error(1003, "no score");
        if (score > account.BestScore) account.BestScore = score;
        return Reply.Ok(new Dictionary<string, object> { { "score", account.BestScore } });
    }

    Reply SetFriendsAward(Dictionary<string, string> p)
    {
        string value;
        int count;
        if (Find(p) == null) return Reply.Error(1002, "no such account");
        if (!p.TryGetValue("awardCount", out value) || !int.TryParse(value, out count) || count <= 0) return Reply.Error(1003, "no award");
        return Reply.Ok(null);
    }
}
