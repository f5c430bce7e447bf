// Stand-in for the NGUI plug-in: UITweener and its tweens (TweenAlpha, TweenPosition, TweenScale,
// TweenTransform). An enabled tween moves its value from `from` to `to` over `duration` seconds
// (after `delay`), one Time.deltaTime a frame, and disables itself at the end of a one-shot run.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public Style style = Style.Once;
    public float delay;
    public float duration = 1f;

    float mFactor;          // 0 at `from`, 1 at `to`
    float mDirection = 1f;  // 1 playing forward, -1 in reverse
    bool mStarted;
    float mDelayLeft;

    void Update()
    {
        float dt = Time.deltaTime;
        if (!mStarted)
        {
            mStarted = true;
            mDelayLeft = delay;
        }
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= dt;
            if (mDelayLeft > 0f) return;
            dt = -mDelayLeft;
            mDelayLeft = 0f;
        }
        float step = duration > 0f ? dt / duration : 1f;
        mFactor += step * mDirection;

        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= (float)System.Math.Floor(mFactor);
            else if (mFactor < 0f) mFactor += (float)System.Math.Ceiling(-mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 2f - mFactor; mDirection = -mDirection; }
            else if (mFactor < 0f) { mFactor = -mFactor; mDirection = -mDirection; }
            mFactor = Mathf.Clamp01(mFactor);
        }

        if (style == Style.Once && (mDirection > 0f ? mFactor >= 1f : mFactor <= 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            OnUpdate(mFactor, true);
            enabled = false;
            return;
        }
        OnUpdate(mFactor, false);
    }

    public void PlayForward() { Play(true); }

    public void PlayReverse() { Play(false); }

    public void Play() { Play(true); }

    // Plays toward `to` (forward) or back toward `from`, from wherever the tween now is.
    public void Play(bool forward)
    {
        mDirection = forward ? 1f : -1f;
        if (!enabled)
        {
            mStarted = false;
            enabled = true;
        }
        OnUpdate(mFactor, false);
    }

    // Back to the start of the current direction (`from` forward, `to` in reverse), delay included.
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = mDirection < 0f ? 1f : 0f;
        OnUpdate(mFactor, false);
    }

    // Sets the tween's value at factor (0 to 1).
    protected abstract void OnUpdate(float factor, bool isFinished);

    // Adds or reuses a T on go and starts it over `duration` seconds from its start.
    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T tween = go.GetComponent<T>();
        if (tween == null) tween = go.AddComponent<T>();
        tween.style = Style.Once;
        tween.delay = 0f;
        tween.duration = duration;
        tween.mDirection = 1f;
        tween.mFactor = 0f;
        tween.mStarted = false;
        tween.enabled = true;
        return tween;
    }
}

// Tweens the alpha of the widget on the same object.
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    float mNoWidgetAlpha = 1f;

    public float value
    {
        get
        {
            UIWidget w = GetComponent<UIWidget>();
            return w != null ? w.alpha : mNoWidgetAlpha;
        }
        set
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w != null) w.alpha = value;
            else mNoWidgetAlpha = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.Lerp(from, to, factor);
    }

    // Fades go's widget from its present alpha to alpha over duration seconds.
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha tween = Begin<TweenAlpha>(go, duration);
        tween.from = tween.value;
        tween.to = alpha;
        if (duration <= 0f)
        {
            tween.value = alpha;
            tween.enabled = false;
        }
        return tween;
    }
}

// Tweens the local position.
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localPosition = Vector3.Lerp(from, to, factor);
    }
}

// Tweens the local scale.
public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localScale = Vector3.Lerp(from, to, factor);
    }
}

// Tweens position, rotation and scale from one transform's to another's; with no `from`, it starts
// from where the object was when the tween first ran.
public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    bool mHasStart;
    Vector3 mStartPos, mStartScale;
    Quaternion mStartRot;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (to == null) return;
        if (from == null && !mHasStart)
        {
            mHasStart = true;
            mStartPos = transform.position;
            mStartRot = transform.rotation;
            mStartScale = transform.localScale;
        }
        Vector3 pos = from != null ? from.position : mStartPos;
        Quaternion rot = from != null ? from.rotation : mStartRot;
        Vector3 scale = from != null ? from.localScale : mStartScale;
        transform.position = Vector3.Lerp(pos, to.position, factor);
        transform.rotation = Nlerp(rot, to.rotation, factor);
        transform.localScale = Vector3.Lerp(scale, to.localScale, factor);
    }

    // Normalized linear blend of two rotations, along the shorter way.
    static Quaternion Nlerp(Quaternion a, Quaternion b, float t)
    {
        t = Mathf.Clamp01(t);
        float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        float s = dot < 0f ? -1f : 1f;
        float x = a.x + (s * b.x - a.x) * t;
        float y = a.y + (s * b.y - a.y) * t;
        float z = a.z + (s * b.z - a.z) * t;
        float w = a.w + (s * b.w - a.w) * t;
        float len = (float)System.Math.Sqrt(x * x + y * y + z * z + w * w);
        if (len < 1e-6f) return b;
        return new Quaternion(x / len, y / len, z / len, w / len);
    }
}
