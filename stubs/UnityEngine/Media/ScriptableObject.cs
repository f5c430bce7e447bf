// Part of the Unity engine stand-in: ScriptableObject, a data asset that is not on a GameObject.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public ScriptableObject() { }
    }
}
