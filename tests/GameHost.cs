// Test helper: points the engine stand-in at the repo's views and data and at a fresh persistent
// data folder, as the host does before it starts the game.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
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

    static string FindRepoRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (dir != null && !File.Exists(Path.Combine(dir, "Game.sln")))
            dir = Path.GetDirectoryName(dir);
        return dir;
    }
}
