/*
 * Network helpers: whether the device has a network, a callback call that tolerates a missing
 * callback, and the hint dialog for the server error codes that the client is meant to explain
 * (GameErrorCode / GameErrorCodeHint); any other code is only logged.
 */
using System;
using UnityEngine;

public class NetworkUtils
{
    public static bool NetworkAvailable()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }

    /// <summary>
    /// Calls cb with value when there is a callback.
    /// </summary>
    public static void SafeCB<T>(Action<T> cb, T value)
    {
        if (cb != null)
        {
            cb(value);
        }
    }

    public static void ShowErrorMsg(int errorCode)
    {
        string hint = null;
        switch (errorCode)
        {
            case GameErrorCode.PrivileErrorCode3011:
                hint = GameErrorCodeHint.PrivileErrorCodeHint3011;
                break;
            case GameErrorCode.PrivileErrorCode3012:
                hint = GameErrorCodeHint.PrivileErrorCodeHint3012;
                break;
            case GameErrorCode.PrivileErrorCode3013:
                hint = GameErrorCodeHint.PrivileErrorCodeHint3013;
                break;
        }

        if (hint == null)
        {
            GlobalConfig.MyDebugLog("server error_code without hint: " + errorCode, Log_Type.Error);
            return;
        }
        UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK(hint, GameLocalization.TipsTitle, StringsUtils.GetString(StringID.SURE));
    }
}
