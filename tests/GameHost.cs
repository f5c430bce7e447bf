// Test helper: points the engine stand-in at the repo's views and data and at a fresh persistent
// data folder, as the host does before it starts the game.
using System;
using System.IO;
using UnityEngine;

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

    static string FindRepoRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (dir != null && !File.Exists(Path.Combine(dir, "Game.sln")))
            dir = Path.GetDirectoryName(dir);
        return dir;
    }
}
