/*
 * Base of the MonoBehaviour managers that sit on a scene object and are reached from anywhere
 * through Instance. The instance is looked up in the scene on first use and kept; nothing is
 * created, so Instance is null while no such object exists (GamePlayPage relies on that for
 * GameControl). Subclasses keep their own Awake.
 */
using UnityEngine;

public class ISingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T s_instance;

    public static T Instance
    {
        get
        {
            // A destroyed instance compares equal to null, so a later scene's object is found
            // again.
            if (s_instance == null)
            {
                s_instance = FindObjectOfType<T>();
            }
            return s_instance;
        }
    }
}
