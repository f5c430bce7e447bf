/*
 * Unity component holding a module object reference, a position and rotation, and a mirror index.
 */
using UnityEngine;

public class ItemInfo : MonoBehaviour
{
    public Object module;
    public Vector3 position;
    public Quaternion rotation;
    public int mMirrorIndex;
}
