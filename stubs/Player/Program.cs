// Stand-in for the Unity player: the host program. It sets the folders, creates the one object
// that the first scene held (the game's start, PreLoadMgr), runs frames, and turns typed commands
// (from standard input or a script file) into what a person does.
using System;
using System.IO;
using UnityEngine;

public static class Host
{
    public static int Main(string[] args)
    {
        if (args.Length == 3 && args[0] == "--build-config")
            return ConfigBundle.Write(args[1], args[2]);
        string repo = FindRepoRoot();
        string persistent = Path.Combine(repo, "run", "persistent");
        TextReader input = Console.In;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--persistent" && i + 1 < args.Length) persistent = args[++i];
            else if (args[i] == "--script" && i + 1 < args.Length) input = new StreamReader(args[++i]);
        }
        Start(repo, persistent);
        Commands commands = new Commands(Console.Out);
        string line;
        while (!PlayerHost.QuitRequested && (line = input.ReadLine()) != null)
        {
            if (!commands.Run(line)) break;
        }
        return 0;
    }

    // The folders, the Java side of the SDKs, and the start object, as the first scene held it.
    public static GameObject Start(string repo, string persistent)
    {
        string src = Path.Combine(repo, "src");
        PlayerHost.Setup(src, persistent, Path.Combine(src, "StreamingAssets"), Path.Combine(src, "Resources"));
        JavaSide.Register();
        GameObject start = new GameObject("Game");
        start.AddComponent(typeof(DrarolixTools).Assembly.GetType("PreLoadMgr", true));
        return start;
    }

    public static string FindRepoRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (dir != null && !File.Exists(Path.Combine(dir, "Game.sln")))
            dir = Path.GetDirectoryName(dir);
        return dir ?? Directory.GetCurrentDirectory();
    }
}
