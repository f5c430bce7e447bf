// Test helper: points the engine stand-in at the repo's views and data and at a fresh persistent
// data folder, as the host does before it starts the game; the taps, reads and runs the tests share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public static class GameHost
{
    public static readonly string RepoRoot = FindRepoRoot();

    public static string NewPersistentFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        UsePersistentFolder(folder);
        return folder;
    }

    public static void UsePersistentFolder(string folder)
    {
        string src = Path.Combine(RepoRoot, "src");
        PlayerHost.Setup(src, folder, Path.Combine(src, "StreamingAssets"), Path.Combine(src, "Resources"));
    }

    // The first values of the statics of the game's classes, taken before the first start.
    static List<KeyValuePair<FieldInfo, object>> s_FirstStatics;

    /// <summary>
    /// Before each start in this process: the first time, notes the first values of the game's
    /// statics; later, drops the scene and puts the statics back (collections emptied as they
    /// first were), so that the start begins as a fresh program does.
    /// </summary>
    public static void FreshGame()
    {
        if (s_FirstStatics == null)
        {
            s_FirstStatics = new List<KeyValuePair<FieldInfo, object>>();
            foreach (FieldInfo field in GameStatics())
                s_FirstStatics.Add(new KeyValuePair<FieldInfo, object>(field, EmptyOrSelf(field.GetValue(null))));
            return;
        }
        PlayerHost.Reset();
        foreach (KeyValuePair<FieldInfo, object> first in s_FirstStatics)
        {
            if (!first.Key.IsInitOnly) first.Key.SetValue(null, first.Value == Empty ? first.Key.GetValue(null) : first.Value);
            if (first.Value == Empty && first.Key.GetValue(null) is IList) ((IList)first.Key.GetValue(null)).Clear();
            else if (first.Value == Empty && first.Key.GetValue(null) is IDictionary) ((IDictionary)first.Key.GetValue(null)).Clear();
            else if (first.Value == Empty) first.Key.FieldType.GetMethod("Clear", Type.EmptyTypes).Invoke(first.Key.GetValue(null), null);
        }
    }

    static readonly object Empty = new object();

    // An empty collection is noted as Empty (to be emptied again); anything else as itself.
    static object EmptyOrSelf(object value)
    {
        ICollection collection = value as ICollection;
        bool empty = collection != null ? collection.Count == 0
            : value != null && value.GetType().GetProperty("Count") != null && value.GetType().GetMethod("Clear", Type.EmptyTypes) != null
              && (int)value.GetType().GetProperty("Count").GetValue(value) == 0;
        return empty ? Empty : value;
    }

    // The static fields of the game's and the plug-ins' classes and of the generic bases they close.
    static IEnumerable<FieldInfo> GameStatics()
    {
        HashSet<Type> types = new HashSet<Type>();
        foreach (Assembly game in new[] { typeof(DrarolixTools).Assembly, typeof(PathologicalGames.SpawnPool).Assembly })
            foreach (Type type in game.GetTypes())
                for (Type t = type; t != null && t.Assembly == game && !t.IsGenericTypeDefinition; t = t.BaseType) types.Add(t);
        foreach (Type type in types)
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!field.IsLiteral) yield return field;
    }

    const string UI = "UIRoot/UIMgr/";

    public static GameControl Control { get { return ISingleton<GameControl>.Instance; } }

    /// <summary>Taps what stands at the full path, then runs the given frames.</summary>
    public static void Click(string path, int frames = 2)
    {
        GameObject go = PlayerHost.Find(path);
        Assert.True(go != null, "nothing at " + path);
        PlayerHost.Click(go);
        PlayerHost.RunFrames(frames);
    }

    public static string Label(string path)
    {
        GameObject go = PlayerHost.Find(path);
        Assert.True(go != null, "nothing at " + path);
        return go.GetComponent<UILabel>().text;
    }

    public static void RunUntil(Func<bool> done, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !done(); i++)
            PlayerHost.RunFrames(1);
        Assert.True(done());
    }

    // Runs the action with the game's log lines caught.
    public static string Logged(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try { action(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }

    public static void StartRun()
    {
        Click(UI + "MainPage*/Buttons/StartBtn", 1);
        RunUntil(() => Control.IsCurrentModeType(GAME_MODE_TYPE.Running), 200);
    }

    // The power-ups end, the runner falls, the revive is given up and the result left for home.
    public static void GiveUpAndGoHome()
    {
        PropItemEffectManager.ClearItemEffect();
        RunUntil(() => PlayerHost.Find(UI + "MoneyReviveUI*/GiveUpBtn") != null || PlayerHost.Find(UI + "NewGameResultUI*/HomeBtn") != null, 600);
        if (PlayerHost.Find(UI + "MoneyReviveUI*/GiveUpBtn") != null)
            Click(UI + "MoneyReviveUI*/GiveUpBtn", 1);
        Click(UI + "NewGameResultUI*/HomeBtn", 1);
    }

    // One start of the host program in a process of its own, with the commands as its script.
    public static string RunHost(string persistent, string commands)
    {
        string script = Path.Combine(persistent, "..", Guid.NewGuid().ToString("N") + ".txt");
        Directory.CreateDirectory(persistent);
        File.WriteAllText(script, commands);
        ProcessStartInfo start = new ProcessStartInfo("dotnet")
        {
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        start.ArgumentList.Add(typeof(Host).Assembly.Location);
        start.ArgumentList.Add("--persistent");
        start.ArgumentList.Add(persistent);
        start.ArgumentList.Add("--script");
        start.ArgumentList.Add(script);
        using (Process host = Process.Start(start))
        {
            string output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            return output;
        }
    }

    public static string NewFolder()
    {
        return Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"), "persistent");
    }

    static string FindRepoRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (dir != null && !File.Exists(Path.Combine(dir, "Game.sln")))
            dir = Path.GetDirectoryName(dir);
        return dir;
    }
}
