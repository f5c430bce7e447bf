// Part of the Unity engine stand-in: the small public entry that the host program and the tests
// use to do the Unity player's part: set the folders, run frames, and act as a person would.
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    public static class PlayerHost
    {
        public static void Setup(string dataPath, string persistentDataPath, string streamingAssetsPath, string resourcesPath)
        {
            Application.SetFolders(dataPath, persistentDataPath, streamingAssetsPath);
            Resources.Root = resourcesPath;
        }

        // Frames run as fast as they can, but while a web request is out each frame takes its real
        // 1/30 s, so that the game's time never outruns the network's.
        public static void RunFrames(int count)
        {
            Stopwatch clock = new Stopwatch();
            for (int i = 0; i < count && !Application.QuitRequested; i++)
            {
                clock.Restart();
                Engine.Frame();
                while (HttpJob.ActiveCount > 0 && clock.Elapsed.TotalSeconds < Time.Step)
                    Thread.Sleep(1);
            }
        }

        public static bool QuitRequested { get { return Application.QuitRequested; } }

        // The scene's root objects, in the order they were made.
        public static List<GameObject> Roots()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in Engine.AllGameObjects())
                if (go.transform.parent == null && !go.m_Destroyed) roots.Add(go);
            return roots;
        }

        // The active object at a '/'-separated path from a root; a trailing '*' on a part
        // matches a name prefix.
        public static GameObject Find(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject root in Roots())
            {
                GameObject found = Match(root, parts, 0);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject Match(GameObject go, string[] parts, int index)
        {
            if (!go.activeInHierarchy || !NameMatches(go.name, parts[index])) return null;
            if (index == parts.Length - 1) return go;
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                GameObject found = Match(child.gameObject, parts, index + 1);
                if (found != null) return found;
            }
            return null;
        }

        static bool NameMatches(string name, string pattern)
        {
            return pattern.EndsWith("*") ? name.StartsWith(pattern.Substring(0, pattern.Length - 1)) : name == pattern;
        }

        public static string PathOf(GameObject go)
        {
            string path = go.name;
            for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
            return path;
        }

        // A tap: OnClick goes to the object, then the method that its view wires is called on the
        // nearest component up the tree that has it.
        public static void Click(GameObject go)
        {
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            Behaviour button = go.GetComponent("UIButton") as Behaviour;
            if (string.IsNullOrEmpty(go.m_ClickMethod) || (button != null && !button.enabled)) return;
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                foreach (Component c in t.gameObject.m_Components.ToArray())
                {
                    // A handler with no parameter or one taking the tapped object.
                    if (!(c is MonoBehaviour) || c.m_Destroyed || Engine.FindMethod(c.GetType(), go.m_ClickMethod, 1) == null) continue;
                    Engine.InvokeMessage(c, go.m_ClickMethod, go);
                    return;
                }
            }
            Debug.LogError("No component up the tree of " + PathOf(go) + " has " + go.m_ClickMethod);
        }

        public static void SetPointer(bool down, Vector2 position) { Input.SetPointer(down, position); }

        public static void PressKey(KeyCode key) { Input.PressKey(key); }

        public static void Pause(bool pause) { Engine.Pause(pause); }

        // Drops the whole scene, for a fresh start in the same process.
        public static void Reset() { Engine.Clear(); }
    }
}
