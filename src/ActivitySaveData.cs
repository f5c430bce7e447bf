#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

public class ActivitySaveData : SaveAble
{

    public SerializableDictionary<int, string> m_arrActivityData = new SerializableDictionary<int, string>();

}
