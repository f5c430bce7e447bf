// Part of the Unity engine stand-in: asset bundles. A bundle is a folder, its files its assets
// (images as textures, others as text assets); the manifest bundle (named like the folder that holds
// it, as Unity builds it, or holding an AssetBundleManifest file) lists the bundle folders beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        const string ManifestName = "AssetBundleManifest";
        static readonly string[] s_ImageExtensions = { ".png", ".jpg", ".jpeg" };

        readonly string m_Folder;
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        AssetBundle(string folder)
        {
            m_Folder = folder;
            name = Path.GetFileName(folder.TrimEnd('/', '\\'));
        }

        // The bundle in the folder at path (see LocalPaths for the Android "!assets/" form), or null.
        public static AssetBundle LoadFromFile(string path)
        {
            string folder = path == null ? null : LocalPaths.Resolve(path);
            if (folder == null || !Directory.Exists(folder))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return new AssetBundle(folder);
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        public Object LoadAsset(string name, Type type)
        {
            if (m_Destroyed || name == null) return null;
            if (IsManifestBundle && string.Equals(name, ManifestName, StringComparison.OrdinalIgnoreCase))
                return Asset(ManifestName, typeof(AssetBundleManifest));
            foreach (string file in Files())
            {
                string fileName = Path.GetFileName(file);
                if (string.Equals(fileName, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileNameWithoutExtension(fileName), name, StringComparison.OrdinalIgnoreCase))
                    return Asset(file, type);
            }
            return null;
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            Object[] all = LoadAllAssets(typeof(T));
            T[] typed = new T[all.Length];
            Array.Copy(all, typed, all.Length);
            return typed;
        }

        // Each asset whose own kind is of the type (a file's kind follows from its extension).
        public Object[] LoadAllAssets(Type type)
        {
            List<Object> list = new List<Object>();
            if (m_Destroyed) return list.ToArray();
            if (IsManifestBundle && type.IsAssignableFrom(typeof(AssetBundleManifest)))
                list.Add(Asset(ManifestName, typeof(AssetBundleManifest)));
            foreach (string file in Files())
            {
                Type kind = NaturalType(file);
                if (type.IsAssignableFrom(kind)) list.Add(Asset(file, kind));
            }
            return list.ToArray();
        }

        // Unloads the bundle, and with true the assets loaded from it too.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object asset in m_Loaded.Values) DestroyImmediate(asset);
            m_Loaded.Clear();
            DestroyImmediate(this);
        }

        bool IsManifestBundle
        {
            get
            {
                string parent = Path.GetFileName(Path.GetDirectoryName(m_Folder.TrimEnd('/', '\\')) ?? string.Empty);
                if (string.Equals(parent, name, StringComparison.OrdinalIgnoreCase)) return true;
                foreach (string file in Files())
                    if (string.Equals(Path.GetFileNameWithoutExtension(file), ManifestName, StringComparison.OrdinalIgnoreCase)) return true;
                return false;
            }
        }

        // The bundle's files, hidden files left out, in a fixed order.
        List<string> Files()
        {
            List<string> files = new List<string>();
            foreach (string file in Directory.GetFiles(m_Folder, "*", SearchOption.AllDirectories))
            {
                string fileName = Path.GetFileName(file);
                if (fileName.StartsWith(".")) continue;
                if (string.Equals(Path.GetFileNameWithoutExtension(fileName), ManifestName, StringComparison.OrdinalIgnoreCase)) continue;
                files.Add(file);
            }
            files.Sort(StringComparer.Ordinal);
            return files;
        }

        static Type NaturalType(string file)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            return Array.IndexOf(s_ImageExtensions, ext) >= 0 ? typeof(Texture2D) : typeof(TextAsset);
        }

        // The asset for a file as the asked type, made once per file and type.
        Object Asset(string file, Type type)
        {
            Type kind = file == ManifestName ? typeof(AssetBundleManifest) : NaturalType(file);
            // When the file's kind is not of the asked type, an asset of the asked type is made
            // anyway (a bare GameObject, one with the asked component added, or a default
            // instance); Unity's LoadAsset gives null for a type the asset is not.
            Type make = type.IsAssignableFrom(kind) ? kind : type;
            string key = file + "#" + make.FullName;
            Object asset;
            if (m_Loaded.TryGetValue(key, out asset)) return asset;
            string assetName = Path.GetFileNameWithoutExtension(file);
            if (make == typeof(AssetBundleManifest))
                asset = new AssetBundleManifest(Path.GetDirectoryName(m_Folder.TrimEnd('/', '\\')), name);
            else if (make == typeof(TextAsset))
                asset = TextAsset.FromBytes(assetName, File.ReadAllBytes(file));
            else if (make == typeof(Texture2D))
            {
                Texture2D texture = new Texture2D(2, 2);
                texture.LoadImage(File.ReadAllBytes(file));
                asset = texture;
            }
            else if (make == typeof(GameObject) || typeof(Component).IsAssignableFrom(make))
            {
                GameObject go = new GameObject(assetName, false);
                if (typeof(Component).IsAssignableFrom(make) && make != typeof(Transform) && !make.IsAbstract) go.AddComponent(make);
                asset = go;
            }
            else if (!make.IsAbstract)
                asset = (Object)Activator.CreateInstance(make, true);
            if (asset == null) return null;
            asset.name = assetName;
            m_Loaded[key] = asset;
            GameObject holder = asset as GameObject;
            if (holder != null && typeof(Component).IsAssignableFrom(type)) return holder.GetComponent(type);
            return asset;
        }
    }

    public sealed class AssetBundleManifest : Object
    {
        readonly string m_Root;
        readonly string m_Self;

        internal AssetBundleManifest(string root, string self)
        {
            m_Root = root;
            m_Self = self;
        }

        // The bundle folders beside the manifest bundle, by name.
        public string[] GetAllAssetBundles()
        {
            List<string> names = new List<string>();
            if (Directory.Exists(m_Root))
                foreach (string dir in Directory.GetDirectories(m_Root))
                {
                    string bundle = Path.GetFileName(dir);
                    if (!string.Equals(bundle, m_Self, StringComparison.OrdinalIgnoreCase) && !bundle.StartsWith(".")) names.Add(bundle);
                }
            names.Sort(StringComparer.Ordinal);
            return names.ToArray();
        }

        // A hash of the bundle folder's file names and contents (zero when there is no such bundle).
        public Hash128 GetAssetBundleHash(string assetBundleName)
        {
            string folder = Path.Combine(m_Root, assetBundleName);
            if (!Directory.Exists(folder)) return new Hash128();
            List<string> files = new List<string>(Directory.GetFiles(folder, "*", SearchOption.AllDirectories));
            files.Sort(StringComparer.Ordinal);
            using (MD5 md5 = MD5.Create())
            using (MemoryStream all = new MemoryStream())
            {
                foreach (string file in files)
                {
                    byte[] fileName = System.Text.Encoding.UTF8.GetBytes(file.Substring(folder.Length).Replace('\\', '/') + "\n");
                    all.Write(fileName, 0, fileName.Length);
                    byte[] content = File.ReadAllBytes(file);
                    all.Write(content, 0, content.Length);
                }
                return Hash128.FromBytes(md5.ComputeHash(all.ToArray()));
            }
        }
    }
}
