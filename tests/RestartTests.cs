// Whole starts of the game in the host program, each in its own process as a person runs it.
using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static GameHost;

public class RestartTests
{
    [Fact]
    public void SecondStartLogsInWithTheSameAccountAndName()
    {
        // The server's log is kept so the logins can be counted afterwards.
        StringWriter serverLog = new StringWriter();
        string persistent = NewFolder();
        string first, second;
        using (GameServer server = new GameServer(8787, serverLog))
        {
            server.Start();
            // Both starts share one persistent folder, so the second start loads the guest account
            // that the first one saved.
            first = RunHost(persistent, "wait 150\nscreen\nquit\n");
            second = RunHost(persistent, "wait 150\nscreen\nquit\n");
        }
        // The name is read from the first start's top bar. It must not be empty and must be shown
        // the same on the second start.
        string name = Regex.Match(first, "TopBar/Name  label=\"([^\"]+)\"").Groups[1].Value;
        Assert.NotEqual("", name);
        Assert.Contains("TopBar/Name  label=\"" + name + "\"", second);
        string guest = File.ReadAllText(Path.Combine(persistent, "guest_account")).Trim();
        // The guest_account file holds the uid. The log must show exactly two logins with that
        // uid, one for each start.
        Assert.Equal(2, Regex.Matches(serverLog.ToString(), @"user/login \{[^}]*uid=" + guest + ",").Count);
    }

    [Fact]
    public void WithoutTheServerTheLoginWindowSaysSoAndOffersRetry()
    {
        // No GameServer is running. After 420 frames the login window shows its connection tip and
        // a retry button, and the main page never opens.
        string output = RunHost(NewFolder(), "wait 420\nscreen\nquit\n");
        Assert.Contains("LoginDialog(Clone)/Tips  label=\"无法连接服务器，请检查网络后重试\"", output);
        Assert.Contains("LoginDialog(Clone)/RetryBtn", output);
        Assert.DoesNotContain("MainPage(Clone)", output);
    }
}
