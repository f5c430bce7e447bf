// Part of the Unity engine stand-in: Time (a fixed step of 1/30 s a frame), Debug (to standard
// output), Application, Screen, SystemInfo and Input, with the enums they use.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public const float Step = 1f / 30f;
        static float s_TimeScale = 1f;

        public static int frameCount { get; private set; }
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// Gives the stepped unscaled time, not wall-clock time as Unity does.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = Mathf.Max(0f, value); }
        }

        /// <summary>
        /// Each frame moves time by a fixed 1/30 s scaled by timeScale, whatever real time passed,
        /// unlike Unity, which measures deltaTime from the clock.
        /// </summary>
        internal static void Advance()
        {
            frameCount++;
            deltaTime = Step * s_TimeScale;
            time += deltaTime;
            unscaledTime += Step;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Write("Log", message); }
        public static void LogWarning(object message) { Write("Warning", message); }
        public static void LogError(object message) { Write("Error", message); }
        public static void LogErrorFormat(string format, params object[] args) { Write("Error", string.Format(format, args)); }
        public static void LogException(Exception exception) { Write("Exception", exception); }

        // Each message is one line on standard output.
        static void Write(string kind, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.Out.WriteLine("[" + kind + "] " + text.Replace("\r", "").Replace("\n", " | "));
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
    }

    public enum NetworkReachability
    {
        NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2
    }

    public enum SystemLanguage
    {
        Chinese = 6, English = 10, Unknown = 42, ChineseSimplified = 40, ChineseTraditional = 41
    }

    public static class Application
    {
        static string s_DataPath = Directory.GetCurrentDirectory();
        static string s_PersistentDataPath = Path.Combine(Directory.GetCurrentDirectory(), "persistent");
        static string s_StreamingAssetsPath = Path.Combine(Directory.GetCurrentDirectory(), "StreamingAssets");

        public static string dataPath { get { return s_DataPath; } }
        public static string persistentDataPath { get { return s_PersistentDataPath; } }
        public static string streamingAssetsPath { get { return s_StreamingAssetsPath; } }
        /// <summary>
        /// Platform, editor flag and system language are fixed values here, unlike Unity, which
        /// reports the running device.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static string version { get; internal set; } = "1.0.0";
        public static SystemLanguage systemLanguage { get { return SystemLanguage.ChineseSimplified; } }
        public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        internal static bool QuitRequested { get; private set; }

        /// <summary>
        /// Only logs the URL; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }

        public static void Quit()
        {
            // Only logs and sets a flag; Unity ends the player.
            Debug.Log("Application.Quit");
            QuitRequested = true;
        }

        internal static void SetFolders(string dataPath, string persistentDataPath, string streamingAssetsPath)
        {
            s_DataPath = dataPath;
            s_PersistentDataPath = persistentDataPath;
            s_StreamingAssetsPath = streamingAssetsPath;
            Directory.CreateDirectory(persistentDataPath);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720 screen, unlike Unity, which reports the real display size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class SystemInfo
    {
        // A stable id for this device: kept beside the persistent data.
        public static string deviceUniqueIdentifier
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "device_id");
                if (File.Exists(file)) return File.ReadAllText(file);
                string id = Guid.NewGuid().ToString("N");
                Directory.CreateDirectory(Application.persistentDataPath);
                File.WriteAllText(file, id);
                return id;
            }
        }

        public static bool supportsImageEffects { get { return false; } }
        public static string deviceModel { get { return "Android Device"; } }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, Mouse0 = 323, Mouse1 = 324
    }

    public static class Input
    {
        static bool s_Down, s_WasDown;
        static Vector3 s_MousePosition;
        static KeyCode s_Key;

        public static Vector3 mousePosition { get { return s_MousePosition; } }

        /// <summary>
        /// Only the left button (0) is ever pressed here; Unity reports each mouse button.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && s_Down; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && s_Down && !s_WasDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !s_Down && s_WasDown; }
        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && s_Key == key; }

        // The host's finger: position on screen and whether it touches.
        internal static void SetPointer(bool down, Vector3 position)
        {
            s_Down = down;
            s_MousePosition = position;
        }

        internal static void PressKey(KeyCode key) { s_Key = key; }

        internal static void EndFrame()
        {
            s_WasDown = s_Down;
            s_Key = KeyCode.None;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SharedBetweenAnimatorsAttribute : Attribute { }
}
