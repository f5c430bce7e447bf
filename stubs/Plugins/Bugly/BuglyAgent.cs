// Stand-in for the Bugly crash-reporting plug-in: BuglyAgent.PrintLog writes one line with
// UnityEngine.Debug.Log instead of sending it to Bugly.
using UnityEngine;

public enum LogSeverity
{
    LogWarning,
    LogError
}

public static class BuglyAgent
{
    public static void PrintLog(LogSeverity level, string format, params object[] args)
    {
        string message = args == null || args.Length == 0 ? format : string.Format(format, args);
        Debug.Log("[Bugly] " + level + ": " + message);
    }
}
