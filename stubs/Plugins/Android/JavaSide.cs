// Stand-in for the Java side of the Android SDKs that the game calls through AndroidJavaObject:
// the Unity activity with the SDK's sign-in, billing and device checks, and the ad, data-log and
// forum managers. Sign-in answers with a local guest account whose id stays the same from one
// start to the next; billing always answers unpaid, through the game's own failure callback; a
// rewarded ad plays to its end; the channel has no exit page of its own; SIM and network checks
// say there is a network; local notifications are logged with the time they are due; a gift code
// it knows gives its product once to each account, a used or unknown one fails; binding a phone
// or WeChat/QQ and the real-name check succeed; the data log and the rest write one line a call.
// Answers reach the game as UnitySendMessage does on Android.
using System;
using System.IO;
using UnityEngine;

public static class JavaSide
{
    const string Activity = "com.unity3d.player.UnityPlayerActivity";
    const string Package = "np.dalnorex.horizonchase.";
    // The object that receives the SDK's answers (SkyNetSDKController's).
    const string Receiver = "SkyNetSDKController";
    // The gift codes the SDK's redeem service knows, each with the product it gives.
    static readonly System.Collections.Generic.Dictionary<string, string> RedeemCodes = new System.Collections.Generic.Dictionary<string, string>
    {
        { "GIFT60", "com.dalnorex.seer.diamond60" }, { "GIFT5000", "com.dalnorex.seer.bean5000" },
    };

    public static void Register()
    {
        AndroidJavaRegistry.Register("com.unity3d.player.UnityPlayer", UnityPlayer);
        AndroidJavaRegistry.Register(Activity, UnityActivity);
        AndroidJavaRegistry.Register(Package + "VedioAdManager", VideoAds);
        AndroidJavaRegistry.Register(Package + "InterstitalAdManager", Manager("InterstitalAdManager"));
        AndroidJavaRegistry.Register(Package + "DlogManager", Manager("DlogManager"));
        AndroidJavaRegistry.Register(Package + "BbsManager", Manager("BbsManager"));
        AndroidJavaRegistry.Register(Package + "ClipboardTools", Manager("ClipboardTools"));
        AndroidJavaRegistry.Register("com.dalnorex.mygarfield.NotificationService", Notifications("NotificationService", 4));
        AndroidJavaRegistry.Register(Package + "notification.LocalNotificationsManager", Notifications("LocalNotificationsManager", 0));
    }

    // Local notifications: each call is logged, a scheduled one with the clock time it is due at
    // (its delay in seconds is the argument at delayIndex).
    static Func<string, object[], object> Notifications(string name, int delayIndex)
    {
        return (method, args) =>
        {
            if (method == "<init>") return null;
            Log(name + "." + method, args);
            if (method.StartsWith("Register") || method.StartsWith("Set"))
                Debug.Log("[Java] " + name + ": notification due at " + DateTime.Now.AddSeconds(Convert.ToDouble(args[delayIndex])).ToString("yyyy-MM-dd HH:mm:ss"));
            return null;
        };
    }

    static object UnityPlayer(string method, object[] args)
    {
        return method == "currentActivity" ? new AndroidJavaObject(Activity) : AndroidJavaRegistry.NotHandled;
    }

    static object UnityActivity(string method, object[] args)
    {
        switch (method)
        {
            case "<init>":
                return null;
            case "initSkyNetSDK":
            case "Init" when args.Length == 0:
                return Log(method, args);
            case "Init":
            case "Login":
                Log(method, args);
                AndroidJavaRegistry.UnitySendMessage(Receiver, "OnLoginSuccess", GuestAccount());
                return null;
            case "purchaseProduct":
            case "Pay":
            case "ChannelPay":
            case "LedouPay":
                Log(method, args);
                AndroidJavaRegistry.UnitySendMessage(Receiver, "OnPurchasedFail", ProductId(method, args));
                return null;
            case "ShowExit":
                // This channel has no exit page of its own: the answer leaves the asking to the game.
                Log(method, args);
                AndroidJavaRegistry.UnitySendMessage(Receiver, "OnSDKCallback", "{\"callbackKey\":\"" + args[0] + "\",\"response\":{\"STATUS\":\"Error\",\"REASON\":\"NoExitPage\"}}");
                return null;
            case "IsSdkInitializeCompleted":
            case "IsNativeInited":
            case "hasSimCard":
                return true;
            case "getSimCardType":
            case "GetSimCardOperator":
                return 1;
            case "hasCheatedSoftware":
            case "IsWXAppInstalled":
            case "CanShowWeChatInvite":
            case "getAboutPayTag":
                return false;
            case "GetVersion":
            case "getGameVersion":
                return Application.version;
            case "GetChannelId":
            case "getChannelId":
                return "0";
            case "getMobileModel":
                return SystemInfo.deviceModel;
            case "loginByPhone":
                return Answer(method, args, "onBindPhone");
            case "realNameAuth":
                return Answer(method, args, "onAuth");
            case "bindUserInfo":
                return Answer(method, args, "onBindWQQ");
            case "getRedeemResult":
                Log(method, args);
                // The codes the account has used follow its id, one a line, in the account's file.
                string code = Convert.ToString(args[0]), product;
                if (RedeemCodes.TryGetValue(code, out product) && Array.IndexOf(File.ReadAllLines(AccountFile()), code, 1) < 0)
                {
                    File.AppendAllText(AccountFile(), "\n" + code);
                    AndroidJavaRegistry.UnitySendMessage(Receiver, "OnRedeemSuccess", product);
                }
                else
                    AndroidJavaRegistry.UnitySendMessage(Receiver, "OnRedeemFail", string.Empty);
                return null;
            default:
                return Log(method, args);
        }
    }

    // A rewarded video is always ready and always watched to its end.
    static object VideoAds(string method, object[] args)
    {
        switch (method)
        {
            case "getInstance": return new AndroidJavaObject(Package + "VedioAdManager");
            case "<init>": return null;
            case "IsVedioCached": return true;
            case "ShowVideo":
                Log("VedioAdManager." + method, args);
                AndroidJavaRegistry.UnitySendMessage(Receiver, "OnGetRewards", "YES");
                return null;
            default: return Log("VedioAdManager." + method, args);
        }
    }

    static Func<string, object[], object> Manager(string name)
    {
        return (method, args) =>
        {
            if (method == "getInstance") return new AndroidJavaObject(Package + name);
            if (method == "<init>") return null;
            return Log(name + "." + method, args);
        };
    }

    static object Log(string call, object[] args)
    {
        Debug.Log("[Java] " + call + "(" + string.Join(", ", Array.ConvertAll(args, a => a is AndroidJavaObject ? "activity" : Convert.ToString(a))) + ")");
        return null;
    }

    // An account step of the SDK (phone, real name, WeChat/QQ) that always succeeds: "1".
    static object Answer(string method, object[] args, string answer)
    {
        Log(method, args);
        AndroidJavaRegistry.UnitySendMessage(Receiver, answer, "1");
        return null;
    }

    static string ProductId(string method, object[] args)
    {
        // purchaseProduct(productId[, extra]) or purchaseProduct(payType, productId, extra); the
        // Pay calls take a callback id first.
        if (method == "purchaseProduct") return Convert.ToString(args.Length == 3 ? args[1] : args[0]);
        return args.Length > 1 ? Convert.ToString(args[1]) : string.Empty;
    }

    // The guest account of this device, kept beside the game's data so that it stays the same.
    static string GuestAccount()
    {
        string file = AccountFile();
        if (File.Exists(file)) return File.ReadAllLines(file)[0].Trim();
        string uid = "guest" + Guid.NewGuid().ToString("N").Substring(0, 12);
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(file, uid);
        return uid;
    }

    static string AccountFile()
    {
        return Path.Combine(Application.persistentDataPath, "guest_account");
    }
}
