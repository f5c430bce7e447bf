// Part of the Unity engine stand-in: Resources. A view is src/Resources/<path>.prefab.json, a text
// asset is <path>.txt/.json/.bytes; anything else is missing art and loads as a blank placeholder
// of the asked type named after the path's last part (a clip for an untyped load under Sound/).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        static readonly string[] s_TextExtensions = { ".txt", ".json", ".bytes" };

        internal static string Root { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Resources");

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = LoadAsset(path);
            // A missing asset gives a blank placeholder of the asked type in this stub, unlike
            // Unity, where Resources.Load returns null.
            if (asset == null) asset = Placeholder(path, systemTypeInstance);
            GameObject go = asset as GameObject;
            if (go != null && typeof(Component).IsAssignableFrom(systemTypeInstance))
                return go.GetComponent(systemTypeInstance);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> list = new List<T>();
            string folder = Path.Combine(Root, path);
            if (!Directory.Exists(folder)) return list.ToArray();
            foreach (string file in Directory.GetFiles(folder))
            {
                string name = Path.GetFileName(file);
                if (name.EndsWith(".prefab.json")) name = name.Substring(0, name.Length - ".prefab.json".Length);
                else name = Path.GetFileNameWithoutExtension(name);
                T asset = Load(path.TrimEnd('/') + "/" + name, typeof(T)) as T;
                if (asset != null && !list.Contains(asset)) list.Add(asset);
            }
            return list.ToArray();
        }

        public static ResourceRequest LoadAsync(string path)
        {
            // The asset is loaded at once here, unlike Unity, which loads it in the background;
            // the request only records the next frame as its done frame.
            ResourceRequest request = new ResourceRequest();
            request.m_Asset = Load(path, typeof(Object));
            request.m_DoneFrame = Time.frameCount + 1;
            return request;
        }

        static Object LoadAsset(string path)
        {
            Object asset;
            if (s_Cache.TryGetValue(path, out asset)) return asset;
            string basePath = Path.Combine(Root, path);
            if (File.Exists(basePath + ".prefab.json"))
                asset = ViewLoader.Load(basePath + ".prefab.json", Path.GetFileName(path));
            else
            {
                foreach (string ext in s_TextExtensions)
                {
                    if (!File.Exists(basePath + ext)) continue;
                    TextAsset text = new TextAsset(File.ReadAllBytes(basePath + ext));
                    text.name = Path.GetFileName(path);
                    asset = text;
                    break;
                }
            }
            if (asset != null) s_Cache[path] = asset;
            return asset;
        }

        static Object Placeholder(string path, Type type)
        {
            string key = path + "#" + type.FullName;
            Object asset;
            if (s_Cache.TryGetValue(key, out asset)) return asset;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            // The game keeps its sounds under Sound/: an untyped load there is a clip.
            if (type == typeof(Object) && path.StartsWith("Sound/")) type = typeof(AudioClip);
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = new GameObject(name, false);
                if (typeof(Component).IsAssignableFrom(type) && type != typeof(Transform) && !type.IsAbstract)
                    go.AddComponent(type);
                asset = go;
            }
            else if (!type.IsAbstract)
            {
                asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
            }
            if (asset != null) s_Cache[key] = asset;
            return asset;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
    }
}

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        public TextAsset() : this(new byte[0]) { }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

        public byte[] bytes { get { return m_Bytes; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(m_Bytes); } }
        public override string ToString() { return text; }

        // A text asset made from bytes, as an asset bundle's file is.
        public static TextAsset FromBytes(string name, byte[] bytes)
        {
            TextAsset asset = new TextAsset(bytes);
            asset.name = name;
            return asset;
        }
    }
}
