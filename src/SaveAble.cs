/*
 * Base of every save object. Each subclass is kept in one XML file named after the class under
 * Application.persistentDataPath, written by XmlSerializer, so it outlives a restart. Load(type)
 * answers the object of that type that this run already holds (the last one loaded or saved),
 * else reads its file, else null when there is no file or it can't be read; Save() writes the
 * object and makes it the one Load answers. GDM holds the game's save objects through these.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public class SaveAble
{
    private const string FileExtension = ".xml";

    /// <summary>
    /// The object of each save type that this run holds, so that every caller shares one copy.
    /// </summary>
    private static readonly Dictionary<Type, SaveAble> s_arrHeld = new Dictionary<Type, SaveAble>();

    /// <summary>
    /// The folder that s_arrHeld was filled from. The objects are dropped when the folder changes.
    /// </summary>
    private static string s_strHeldFolder;

    /// <summary>
    /// The file that keeps the save object of this type.
    /// </summary>
    private static string GetSaveFilePath(Type type)
    {
        return Path.Combine(Application.persistentDataPath, type.Name + FileExtension);
    }

    public static object Load(Type type)
    {
        if (type == null || !typeof(SaveAble).IsAssignableFrom(type))
        {
            Debug.LogError("SaveAble.Load: not a save type: " + type);
            return null;
        }

        CheckFolder();
        SaveAble data;
        if (s_arrHeld.TryGetValue(type, out data))
        {
            return data;
        }

        string path = GetSaveFilePath(type);
        if (!File.Exists(path))
        {
            return null;
        }

        try
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (FileStream stream = File.OpenRead(path))
            {
                data = serializer.Deserialize(stream) as SaveAble;
            }
        }
        catch (Exception e)
        {
            Debug.LogError("SaveAble.Load failed for " + path + " : " + e);
            return null;
        }

        if (data != null)
        {
            s_arrHeld[type] = data;
        }
        return data;
    }

    /// <summary>
    /// Makes data the object that Load answers for its type, without writing it. GDM uses it for
    /// the new default object of a type that has no file yet.
    /// </summary>
    internal static void Hold(SaveAble data)
    {
        if (data == null)
        {
            return;
        }
        CheckFolder();
        s_arrHeld[data.GetType()] = data;
    }

    public void Save()
    {
        Type type = GetType();
        Hold(this);

        string path = GetSaveFilePath(type);
        // Written next to the file first and then swapped in, so a failed write leaves the last
        // good save in place.
        string tempPath = path + ".tmp";
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            XmlSerializer serializer = new XmlSerializer(type);
            using (FileStream stream = File.Create(tempPath))
            {
                serializer.Serialize(stream, this);
            }
            if (File.Exists(path))
            {
                File.Replace(tempPath, path, null);
            }
            else
            {
                File.Move(tempPath, path);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("SaveAble.Save failed for " + path + " : " + e);
        }
    }

    private static void CheckFolder()
    {
        string folder = Application.persistentDataPath;
        if (s_strHeldFolder != folder)
        {
            s_arrHeld.Clear();
            s_strHeldFolder = folder;
        }
    }
}
