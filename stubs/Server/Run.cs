// Part of the game server's stand-in: the paths of a finished run, the score upload (each
// account keeps its best endless score); the friend reward of the run is a social path.
using System.Collections.Generic;

public partial class GameServer
{
    void AddRunPaths()
    {
        m_Paths["user/updateEndlessScore"] = UpdateEndlessScore;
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
}
