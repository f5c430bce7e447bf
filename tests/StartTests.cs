// The game's start as the host runs it: the preload steps, the sign-in through the SDK's Java
// side, the game server login against the server stand-in on loopback, and the main page.
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

// Each test class that plays the game gets a game of its own, started afresh with a new player.
public class StartedGame : IDisposable
{
    public readonly StringWriter ServerLog = new StringWriter();
    public readonly string Persistent;
    readonly GameServer m_Server;

    public StartedGame()
    {
        Uri server = new Uri(GlobalConfigUrl());
        m_Server = new GameServer(server.Port, ServerLog);
        m_Server.Start();
        Persistent = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        GameHost.UsePersistentFolder(Persistent);
        GameHost.FreshGame();
        Host.Start(GameHost.RepoRoot, Persistent);
        PlayerHost.RunFrames(150);
    }

    // The server address from the game's own settings file, read before the game starts.
    static string GlobalConfigUrl()
    {
        string json = File.ReadAllText(Path.Combine(GameHost.RepoRoot, "src", "Resources", "GlobalConfig.json"));
        return System.Text.Json.JsonDocument.Parse(json).RootElement.GetProperty("server_base_url").GetString();
    }

    public void Dispose()
    {
        m_Server.Dispose();
    }
}

public class StartTests : IClassFixture<StartedGame>
{
    readonly StartedGame m_Game;

    public StartTests(StartedGame game) { m_Game = game; }

    [Fact]
    public void StartOpensTheMainPageWithTheCurrenciesAndName()
    {
        Assert.Same(UIMgr.Instance.MainPage, UIMgr.m_kFrontUI);
        Assert.Equal(GDM.GameData.BeanNum.ToString(), PlayerHost.Find("UIRoot/UIMgr/MainPage*/TopBar/Bean").GetComponent<UILabel>().text);
        Assert.Equal(GDM.GameData.NickName, PlayerHost.Find("UIRoot/UIMgr/MainPage*/TopBar/Name").GetComponent<UILabel>().text);
        Assert.NotNull(ConfigItem.GetByKey(12001));
    }

    [Fact]
    public void SignInGivesTheGuestUidThatLogsInToTheGameServer()
    {
        string guest = File.ReadAllText(Path.Combine(m_Game.Persistent, "guest_account")).Trim();
        Assert.Equal(guest, UserInfoManager.s_Instance.UserUID);
        Assert.True(UserInfoManager.s_Instance.IsLogin);
        Assert.Contains("user/login {channel_id=0, payType=1, plat_id=2, uid=" + guest, m_Game.ServerLog.ToString());
        Assert.Contains("user/profile", m_Game.ServerLog.ToString());
    }

    [Fact]
    public void MessageParametersAreSortedOrdinallyAndJoined()
    {
        Hashtable ht = new Hashtable { { "uid", "u1" }, { "Zeta", 2 }, { "alpha", "x" } };
        Assert.Equal("Zeta=2&alpha=x&uid=u1", BaseDataController.normalizeParameters(ht, true));
        Assert.Equal("Zeta=2alpha=xuid=u1", BaseDataController.normalizeParameters(ht));
    }
}
