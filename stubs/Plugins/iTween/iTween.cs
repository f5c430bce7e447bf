// Stand-in for the iTween plug-in: MoveTo, ScaleTo and ValueTo add an iTween component to the target
// that moves the value over the frames (Time.deltaTime), sends "onupdate" each frame and, at the end,
// "oncomplete" (SendMessage, to the *target objects or the target itself); Stop removes them.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeOutExpo }

    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Scale, Value }

    Kind mKind;
    Hashtable mArgs;
    float mTime = 1f, mDelay;
    EaseType mEase = EaseType.easeOutExpo;
    LoopType mLoop = LoopType.none;
    bool mLocal;
    bool mStarted, mDone;
    float mElapsed;
    bool mForward = true;
    // Start and end values: a Vector3 for Move/Scale; for Value a float, Vector2, Vector3 or Color.
    object mFrom, mTo;

    // The arguments as a table: key, value, key, value...
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(args.Length / 2);
        if (args.Length % 2 != 0)
        {
            Debug.LogError("iTween.Hash needs an even number of arguments (key, value pairs).");
            return table;
        }
        for (int i = 0; i < args.Length; i += 2)
        {
            object key = args[i] is string ? ((string)args[i]).ToLowerInvariant() : args[i];
            table[key] = args[i + 1];
        }
        return table;
    }

    // Moves target to "position" (a Vector3 or a Transform), in local space when "islocal" is true.
    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }

    // Scales target's local scale to "scale" (a Vector3 or a Transform).
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }

    // Runs a value from "from" to "to", sending it each frame to the "onupdate" method.
    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value); }

    // Ends every iTween on target, where each stands.
    public static void Stop(GameObject target)
    {
        if (target == null) return;
        foreach (iTween t in target.GetComponents<iTween>())
            t.Finish();
    }

    static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        if (target == null || args == null) return;
        // A new tween of a kind replaces the one already running on the target.
        foreach (iTween old in target.GetComponents<iTween>())
            if (old.mKind == kind) old.Finish();
        iTween t = target.AddComponent<iTween>();
        t.Setup(kind, args);
    }

    void Setup(Kind kind, Hashtable args)
    {
        mKind = kind;
        mArgs = args;
        if (args.Contains("time")) mTime = ToFloat(args["time"]);
        if (args.Contains("delay")) mDelay = ToFloat(args["delay"]);
        if (args.Contains("easetype")) mEase = Parse<EaseType>(args["easetype"], mEase);
        if (args.Contains("looptype")) mLoop = Parse<LoopType>(args["looptype"], mLoop);
        if (args.Contains("islocal")) mLocal = Convert.ToBoolean(args["islocal"]);
        if (kind == Kind.Value)
        {
            mFrom = Numeric(args["from"]);
            mTo = Numeric(args["to"]);
        }
    }

    void Update()
    {
        if (mDone || mArgs == null) return;
        float dt = Time.deltaTime;
        if (!mStarted)
        {
            if (mDelay > 0f)
            {
                mDelay -= dt;
                if (mDelay > 0f) return;
                dt = -mDelay;
            }
            Begin();
        }
        mElapsed += dt;
        float t = mTime > 0f ? Mathf.Clamp01(mElapsed / mTime) : 1f;
        float k = Ease(mForward ? t : 1f - t);
        Apply(k);
        Send("onupdate", mKind == Kind.Value ? Current(k) : Arg("onupdateparams"));
        if (t < 1f) return;

        if (mLoop == LoopType.none)
        {
            Send("oncomplete", Arg("oncompleteparams"));
            Finish();
            return;
        }
        mElapsed = 0f;
        if (mLoop == LoopType.pingPong) mForward = !mForward;
    }

    // Takes the start value when the tween starts (after its delay).
    void Begin()
    {
        mStarted = true;
        if (mKind == Kind.Move)
        {
            mFrom = mLocal ? transform.localPosition : transform.position;
            Transform to = Arg("position") as Transform;
            mTo = to != null ? (mLocal ? to.localPosition : to.position) : ToVector3(Arg("position"), (Vector3)mFrom);
        }
        else if (mKind == Kind.Scale)
        {
            mFrom = transform.localScale;
            Transform to = Arg("scale") as Transform;
            mTo = to != null ? to.localScale : ToVector3(Arg("scale"), (Vector3)mFrom);
        }
    }

    void Apply(float k)
    {
        if (mKind == Kind.Move)
        {
            Vector3 p = Vector3.Lerp((Vector3)mFrom, (Vector3)mTo, k);
            if (mLocal) transform.localPosition = p; else transform.position = p;
        }
        else if (mKind == Kind.Scale)
        {
            transform.localScale = Vector3.Lerp((Vector3)mFrom, (Vector3)mTo, k);
        }
    }

    // The ValueTo value at k (0 to 1).
    object Current(float k)
    {
        if (mFrom is float && mTo is float) return (float)mFrom + ((float)mTo - (float)mFrom) * k;
        if (mFrom is Vector3 && mTo is Vector3) return (Vector3)mFrom + ((Vector3)mTo - (Vector3)mFrom) * k;
        if (mFrom is Vector2 && mTo is Vector2) return (Vector2)mFrom + ((Vector2)mTo - (Vector2)mFrom) * k;
        if (mFrom is Color && mTo is Color)
        {
            Color a = (Color)mFrom, b = (Color)mTo;
            return new Color(a.r + (b.r - a.r) * k, a.g + (b.g - a.g) * k, a.b + (b.b - a.b) * k, a.a + (b.a - a.a) * k);
        }
        return k >= 1f ? mTo : mFrom;
    }

    float Ease(float t)
    {
        switch (mEase)
        {
            case EaseType.easeInQuad: return t * t;
            case EaseType.easeOutQuad: return t * (2f - t);
            case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
            case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2.0, -10.0 * t);
            default: return t;
        }
    }

    // Sends the method named by args[key] to args[key + "target"] (a GameObject) or to this object.
    void Send(string key, object value)
    {
        string method = Arg(key) as string;
        if (string.IsNullOrEmpty(method)) return;
        GameObject receiver = Arg(key + "target") as GameObject;
        if (receiver == null) receiver = gameObject;
        if (value != null) receiver.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
        else receiver.SendMessage(method, SendMessageOptions.DontRequireReceiver);
    }

    void Finish()
    {
        if (mDone) return;
        mDone = true;
        Destroy(this);
    }

    object Arg(string key) { return mArgs != null && mArgs.Contains(key) ? mArgs[key] : null; }

    static float ToFloat(object o) { return Convert.ToSingle(o, System.Globalization.CultureInfo.InvariantCulture); }

    // Numbers of any type become float; vectors and colours stay as they are.
    static object Numeric(object o)
    {
        return o is IConvertible && !(o is string) && !(o is bool) ? ToFloat(o) : o;
    }

    static Vector3 ToVector3(object o, Vector3 fallback)
    {
        if (o is Vector3) return (Vector3)o;
        if (o is Vector2) return (Vector2)o;
        return fallback;
    }

    static T Parse<T>(object o, T fallback) where T : struct
    {
        if (o is T) return (T)o;
        T parsed;
        if (o is string && Enum.TryParse((string)o, true, out parsed)) return parsed;
        return fallback;
    }
}
