/*
 * Base of the MonoBehaviour singletons that register themselves: Awake stores the component as
 * Instance and caches its transform in mCacheTransform. Subclasses that need their own Awake
 * override it and call base.Awake() first. Instance is null until the object has woken up.
 */
using UnityEngine;

public class SingletonOnAwake<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T s_instance;

    public static T Instance
    {
        get { return s_instance; }
    }

    protected Transform mCacheTransform;

    public virtual void Awake()
    {
        // The latest object to wake up wins, so a reloaded scene's object replaces the old one.
        s_instance = this as T;
        mCacheTransform = transform;
    }
}
