// The platform's jobs, each through whole starts of the game in the host program against the server
// stand-in: the main page's video prize, the back key, the music setting, the weather, the served
// scene theme and update prompt, and what hears the app's pause and resume.
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static GameHost;

public class PlatformTests
{
    /// <summary>
    /// Path of the main page window as the host's dumps name it; the tests add child names to it
    /// after a slash.
    /// </summary>
    const string Main = "UIRoot/UIMgr/MainPage(Clone)";

    // Runs each command list as one start of the host on the same player data, the server stand-in
    // serving the switches of its data file as edit leaves them.
    static string[] Play(Func<string, string> edit, params string[] runs)
    {
        // The GameServer reads ServerConfig.json beside the test binaries when it starts, so the
        // edited text is written before the server is built. The finally block puts the original
        // text back even when a run throws, so later tests find the file unedited.
        string configFile = Path.Combine(AppContext.BaseDirectory, "ServerConfig.json");
        string config = File.ReadAllText(configFile);
        // One folder serves as the game's persistent data for every run, so what one start saves
        // is what the next start loads.
        string persistent = NewFolder();
        // A player who has been through the home guide, which holds back the chest and the first
        // weather roll while it runs.
        Directory.CreateDirectory(persistent);
        // Key and value are separated by a tab, and the line ends with a newline.
        File.WriteAllText(Path.Combine(persistent, "PlayerPrefs.txt"), "NewGuideFinish_1\t1\n");
        string[] outputs = new string[runs.Length];
        try
        {
            File.WriteAllText(configFile, edit(config));
            // The server lives only inside this block. Each command list runs while it answers,
            // one start after another, and each start's whole output comes back as one string. The
            // server's log goes to a StringWriter that nothing reads.
            using (GameServer server = new GameServer(8787, new StringWriter()))
            {
                server.Start();
                for (int i = 0; i < runs.Length; i++)
                    outputs[i] = RunHost(persistent, runs[i]);
            }
        }
        finally
        {
            File.WriteAllText(configFile, config);
        }
        return outputs;
    }

    /// <summary>
    /// The same as the overload above, with edit handing back the shipped text unchanged.
    /// </summary>
    static string[] Play(params string[] runs)
    {
        return Play(config => config, runs);
    }

    [Fact]
    public void VideoButtonGivesTheDaysPrizesInTurnThenIsGoneAlsoAfterARestart()
    {
        string[] outputs = Play(
            "wait 150\nclick " + Main + "/ViewBtn\nwait 5\nscreen\nclick UIRoot/UIMgr/GainItemDialog*/CloseBtn\n" +
            "wait 3\nclick " + Main + "/ViewBtn\nwait 5\nscreen\nclick UIRoot/UIMgr/GainItemDialog*/CloseBtn\nwait 3\nquit\n",
            "wait 150\nscreen\nquit\n");
        // Each screen dump begins with a "Game" line. Splitting on it leaves screens[0] as
        // everything before the first dump, screens[1] as the dump after the first prize and
        // screens[2] as the dump after the second.
        string[] screens = outputs[0].Split("\nGame\n");
        // The video request leaves the game through the Java side, and the host logs that call
        // with a "[Java]" prefix.
        Assert.Contains("[Java] VedioAdManager.ShowVideo(", outputs[0]);
        // The first video gives 200 under icon_saierdou and the second gives 5 under icon_zuanshi.
        // The second start's top bar shows exactly these two amounts.
        Assert.Contains("GainItemDialog(Clone)/Tag  label=\"看视频获得物品\"", screens[1]);
        Assert.Contains("GainItem(Clone)/Icon  sprite=icon_saierdou", screens[1]);
        Assert.Contains("GainItem(Clone)/Number  label=\"200\"", screens[1]);
        Assert.Contains("GainItem(Clone)/Icon  sprite=icon_zuanshi", screens[2]);
        Assert.Contains("GainItem(Clone)/Number  label=\"5\"", screens[2]);
        // Only the second dump from the dialog's own entry onward is searched. There, after the
        // day's second prize, the ViewBtn must no longer be listed.
        Assert.DoesNotContain(Main + "/ViewBtn\n", screens[2].Substring(screens[2].IndexOf("GainItemDialog(Clone)\n")));
        // On the second start both prizes come back from the saved data, and with the day's prizes
        // used up the button is not listed anywhere in the output.
        Assert.Contains(Main + "/TopBar/Bean  label=\"200\"", outputs[1]);
        Assert.Contains(Main + "/TopBar/Diamond  label=\"5\"", outputs[1]);
        Assert.DoesNotContain(Main + "/ViewBtn", outputs[1]);
    }

    [Fact]
    public void BackKeyOnTheMainPageAsksToLeaveAndNoKeepsTheMainPageYesEndsTheGame()
    {
        // A reward dialog shown and closed first stays behind in the window list, hidden.
        string output = Play(
            "wait 150\nclick " + Main + "/ViewBtn\nwait 5\nclick UIRoot/UIMgr/GainItemDialog*/CloseBtn\nwait 3\n" +
            "key escape\nwait 3\nscreen\nclick UIRoot/UIMgr/DialogPage*/NoBtn\nwait 2\nscreen\n" +
            "key escape\nwait 3\nclick UIRoot/UIMgr/DialogPage*/YesBtn\nwait 2\nscreen\nquit\n")[0];
        // There are three screen commands, but the third comes after YesBtn. Application.Quit
        // stops the host at that point, so three pieces means only two dumps were printed and the
        // third never ran.
        string[] screens = output.Split("\nGame\n");
        Assert.Equal(3, screens.Length);
        Assert.Contains("DialogPage(Clone)/Content  label=\"确定要退出游戏吗？\"", screens[1]);
        Assert.Contains(Main + "\n", screens[2]);
        // The search stops at the first "[Log]" text, so only the window listing counts when
        // checking that the dialog has gone after No.
        Assert.DoesNotContain("DialogPage(Clone)", screens[2].Substring(0, screens[2].IndexOf("[Log]")));
        Assert.EndsWith("Application.Quit\n", output);
    }

    [Fact]
    public void MusicToggleStopsTheDaysMusicAndStaysOffAfterARestart()
    {
        string[] outputs = Play(
            "wait 150\nscreen\nclick " + Main + "/Buttons/SettingBtn\nwait 2\nclick UIRoot/UIMgr/Setting*/Toggles/BackgroundTog\nwait 2\nscreen\nquit\n",
            "wait 150\nclick " + Main + "/Buttons/SettingBtn\nwait 2\nscreen\nquit\n");
        string[] screens = outputs[0].Split("\nGame\n");
        Assert.Contains("AudioManager  audio=BG_Main", screens[1]);
        Assert.Contains("playing=True", screens[1]);
        Assert.Contains("playing=False", screens[2]);
        Assert.Contains("Setting(Clone)/Toggles/BackgroundTog/Off", screens[2]);
        Assert.DoesNotContain("Exception", outputs[0]);
        Assert.Contains("Setting(Clone)/Toggles/BackgroundTog/Off", outputs[1]);
        Assert.DoesNotContain("playing=True", outputs[1]);
    }

    [Fact]
    public void TheWorldShowsDayOrNightOrTheWeatherAndRollsTheWeatherAgainOverTime()
    {
        // The first roll comes at once; the next one ten minutes of game time after it, or after
        // the weather it gave has passed.
        string output = Play("wait 150\nscreen\nwait 20500\nquit\n")[0];
        // Exactly one of the four environment containers is listed, whichever the roll picked.
        Assert.Matches("GameScene\\(Clone\\)/Environment/(Day|Night|Rain|Snow)/Container\n", output);
        // Across 20500 waited frames there must be exactly two rolls: the one at start and one
        // more later. A third roll would break the count.
        Assert.Equal(2, Regex.Matches(output, "WeatherGen Weight:\\d").Count);
    }

    [Fact]
    public void ServedHalloweenThemeShowsItsChestThatGivesBeansOnceADay()
    {
        // Taps the chest, waits 60 frames and dumps the screen. The first start does this twice
        // and the second start once.
        const string Chest = "click GameScene(Clone)/SceneTheme/Theme_Halloween(Clone)/Chest\nwait 60\nscreen\n";
        string[] outputs = Play(
            config => config.Replace("{\"switchType\": \"15\", \"status\": \"0\"", "{\"switchType\": \"15\", \"status\": \"1\""),
            "wait 150\n" + Chest + "click UIRoot/UIMgr/GainItemDialog*/CloseBtn\nwait 3\n" + Chest + "quit\n",
            "wait 150\n" + Chest + "quit\n");
        string[] screens = outputs[0].Split("\nGame\n");
        Assert.Contains("GainItem(Clone)/Icon  sprite=icon_saierdou", screens[1]);
        Assert.Contains("GainItem(Clone)/Number  label=\"100\"", screens[1]);
        // A second tap on the same day brings no reward dialog.
        Assert.DoesNotContain("GainItemDialog(Clone)", screens[2]);
        // On the next start the chest is still shown but gives nothing, and the 100 beans have
        // been kept.
        Assert.Contains("Theme_Halloween(Clone)/Chest", outputs[1]);
        Assert.DoesNotContain("GainItemDialog(Clone)", outputs[1]);
        Assert.Contains(Main + "/TopBar/Bean  label=\"100\"", outputs[1]);
    }

    [Fact]
    public void ServedNewerVersionPromptsAndCancelGoesOnToTheMainPage()
    {
        string output = Play(
            config => config.Replace("{\"switchType\": \"17\", \"status\": \"0\", \"data\": {\"version\": \"1.0.0\"",
                "{\"switchType\": \"17\", \"status\": \"1\", \"data\": {\"version\": \"1.0.10\""),
            "wait 150\nscreen\nclick UIRoot/UIMgr/VersionOperation*/UpdateBtn\nclick UIRoot/UIMgr/VersionOperation*/CancelBtn\nwait 10\nscreen\nquit\n")[0];
        string[] screens = output.Split("\nGame\n");
        Assert.Contains("VersionOperation(Clone)/Tip  label=\"有新版本可以更新\"", screens[1]);
        // The prompt comes before the main page, so the main page is not listed while the prompt
        // is up.
        Assert.DoesNotContain(Main, screens[1]);
        // UpdateBtn opens the served download page. CancelBtn then lets the start go on to the
        // main page.
        Assert.Contains("Application.OpenURL http://127.0.0.1:8787/download", output);
        Assert.Contains(Main + "/TopBar", screens[2]);
    }

    [Fact]
    public void PauseRegistersTheNotificationsAndTellsTheFrontWindowAndResumeRemovesThem()
    {
        // The setting window is opened first, so it is the front window when the pause arrives.
        string output = Play("wait 150\nclick " + Main + "/Buttons/SettingBtn\nwait 2\npause\nwait 2\nresume\nwait 2\nquit\n")[0];
        Assert.Matches(@"DlogManager\.DlogLoadingCompleted\(\d+\)", output);
        Assert.Contains("DlogManager.DlogCustomEventFlow(setting_func, 36017, , )", output);
        Assert.Contains("DlogManager.DlogCustomEventFlow(map_pause, , , )", output);
        // Each match is a Register line with a one-digit id, followed on the next line by its due
        // time; group 1 holds that id.
        MatchCollection registered = Regex.Matches(output, @"NotificationService\.Register\((\d), garfield, [^\n]*, (\d+), False\)\n[^\n]*due at \d{4}-\d\d-\d\d \d\d:\d\d:\d\d");
        Assert.NotEmpty(registered);
        // Only the text after the last Register call is searched. Each registered id must be
        // unregistered there, that is, after the resume.
        string removed = output.Substring(output.LastIndexOf("Register("));
        foreach (Match m in registered)
            Assert.Contains("NotificationService.Unregister(" + m.Groups[1].Value + ")", removed);
    }
}
