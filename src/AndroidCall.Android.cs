/*
 * Wraps Unity's JNI bridge so C# can call static or instance methods on named Java classes, with
 * or without a return value. Every helper creates its Java handles inside try, logs any exception,
 * and disposes the handles in finally. A failed call therefore returns default(T), or nothing,
 * instead of throwing. For the instance helpers, the target object is the current activity when
 * the class is UnityPlayer; for any other class it is the object returned by that class's static
 * getInstance.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// 安卓java调用接口
/// </summary>
public static class AndroidCall
{
    /// <summary>
    /// Class and method names used with these helpers. Each one must match the Java side exactly,
    /// or the call throws and gets logged.
    /// </summary>
    public const string JAVA_CLASS_UNITY = "com.unity3d.player.UnityPlayer";
    public const string JAVA_CLASS_UNITY_STARTBBS = "startBbsSdkMaim";
    public const string JAVA_CLASS_UNITY_GETCODE = "getVerificationCode";
    public const string JAVA_CLASS_UNITY_BINDPHONE = "loginByPhone";
    public const string JAVA_CLASS_UNITY_AUTH = "realNameAuth";
    public const string JAVA_CLASS_UNITY_BINDWQQ = "bindUserInfo";
    public const string JAVA_CLASS_UNITY_GET_BIND_PHONE = "getBindPhoneNum";
    public const string JAVA_CLASS_UNITY_IS_BIND_WQQ = "isBind";
    public const string JAVA_CLASS_UNITY_IS_AUTH = "isAuth";
    public const string JAVA_CLASS_UNITY_SHOW_QUATION = "showQuestionnaireView";
    public const string JAVA_CLASS_NOTIFICATION = "com.dalnorex.mygarfield.LocalNotificationsManager";
    public const string JAVA_CLASS_NOTIFICATION_SETNOTIFICATION = "SetNotification";
    public const string JAVA_CLASS_NOTIFICATION_SETREPEATNOTIFICATION = "SetRepeatingNotification";
    public const string JAVA_CLASS_NOTIFICATION_REMOVEALLACTIVENOTIFICATION = "RemoveAllActiveNotifications";
    public const string JAVA_CLASS_MYBBS = "com.mybbs.bba.BbsManager";
    public const string JAVA_CLASS_AD = "com.ad.ad.AdManager";
    public const string JAVA_CLASS_FUN_INSTANCE = "getInstance";
    public const string JAVA_VALUE_UNITY = "currentActivity";

    /// <summary>
    /// java调用接口实现，调用java层静态方法,带返回值
    /// className java类名
    /// methodName java 方法名
    /// args  参数
    /// </summary>
    public static T CallAndroidStaticT<T>(string className, string methodName, params object[] args)
    {
        AndroidJavaClass jc = null;
        try
        {
            // The return inside try still runs finally, so the class handle is disposed whether
            // the call returns a value or throws.
            jc = new AndroidJavaClass(className);
            return jc.CallStatic<T>(methodName, args);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        finally
        {
            if (jc != null)
            {
                jc.Dispose();
            }
        }

        // Reached only after an exception, giving callers default(T), such as null, 0 or false.
        return default(T);
    }

    /// <summary>
    /// java调用接口实现，调用java层静态方法，无返回值
    /// className java类名
    /// methodName java 方法名
    /// args  参数
    /// </summary>
    public static void CallAndroidStati(string className, string methodName, params object[] args)
    {
        AndroidJavaClass jc = null;
        try
        {
            jc = new AndroidJavaClass(className);
            jc.CallStatic(methodName, args);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        finally
        {
            if (jc != null)
            {
                jc.Dispose();
            }
        }
    }

    /// <summary>
    /// java调用接口实现，调用java层非静态方法,带返回值
    /// className java类名
    /// methodName java 方法名
    /// args  参数
    /// </summary>
    public static T CallAndroidT<T>(string className, string methodName, params object[] args)
    {
        AndroidJavaClass jc = null;
        AndroidJavaObject jo = null;
        try
        {
            jc = new AndroidJavaClass(className);
            // UnityPlayer exposes the activity as a static field. Other classes are expected to
            // provide a static getInstance that returns the singleton to call.
            if (className.Equals(JAVA_CLASS_UNITY))
            {
                jo = jc.GetStatic<AndroidJavaObject>(JAVA_VALUE_UNITY);
            }
            else
            {
                jo = jc.CallStatic<AndroidJavaObject>(JAVA_CLASS_FUN_INSTANCE);
            }
            if (jo != null)
            {
                // Returning here still runs finally, which disposes both handles before the value
                // reaches the caller.
                return jo.Call<T>(methodName, args);
            }
            else
            {
                // A null target object is logged instead of throwing, and the method then falls
                // through to return default(T).
                Debug.LogErrorFormat("-----------------找不到方法 ： {0}", methodName);
            }
        }
        catch (Exception e)
        {
            // Both the exception path and the fall-through path return default(T), so callers
            // can't tell a failed call from a real default result.
            Debug.LogException(e);
            return default(T);
        }
        finally
        {
            if (jc != null)
            {
                jc.Dispose();
            }
            if (jo != null)
            {
                jo.Dispose();
            }
        }
        return default(T);
    }

    /// <summary>
    /// java调用接口实现，调用java层非静态方法，无返回值
    /// className java类名
    /// methodName java 方法名
    /// args  参数
    /// </summary>
    public static void CallAndroid(string className, string methodName, params object[] args)
    {
        // Same way of finding the target as CallAndroidT, but the result of the call is discarded.
        AndroidJavaClass jc = null;
        AndroidJavaObject jo = null;
        try
        {
            jc = new AndroidJavaClass(className);
            if (className.Equals(JAVA_CLASS_UNITY))
            {
                jo = jc.GetStatic<AndroidJavaObject>(JAVA_VALUE_UNITY);
            }
            else {
                jo = jc.CallStatic<AndroidJavaObject>(JAVA_CLASS_FUN_INSTANCE);
            }
            if (jo != null)
            {
                jo.Call(methodName, args);
            }
            else {
                Debug.LogErrorFormat("-----------------找不到方法 ： {0}", methodName);
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        finally
        {
            if (jc != null)
            {
                jc.Dispose();
            }
            if (jo != null)
            {
                jo.Dispose();
            }
        }
    }

    /// <summary>
    /// 打印函数调用栈
    /// </summary>
    /// <returns></returns>
    public static string GetStack()
    {
        // Lists frames from innermost to outermost, one per line, and includes GetStack itself as
        // the first frame.
        var st = new System.Diagnostics.StackTrace();
        var sfs = st.GetFrames();
        var strTemp = "Stack: ";
        for (var i = 0; i < sfs.Length; ++i)
        {
            var methodInfo = sfs[i].GetMethod();
            strTemp += methodInfo.DeclaringType.FullName + "." + methodInfo.Name + "\r\n";
        }
        return strTemp;
    }
}
