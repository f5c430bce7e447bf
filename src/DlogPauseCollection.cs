/*
 * Registers Pause_Event_ID with DlogPauseCollectionHelper while this GameObject is enabled, so an
 * application pause can report it.
 */
using UnityEngine;

public class DlogPauseCollection : MonoBehaviour
{
    /// <summary>
    /// 如果是手动创建的UI界面，Pause_Event_ID统一赋值DlogConstants中的ID
    /// 如果是弹窗，请赋值到具体的弹窗GameObject 中
    /// </summary>
    public string Pause_Event_ID;

    void OnEnable()
    {
        DlogPauseCollectionHelper.Register(Pause_Event_ID);
    }
    void OnDisable()
    {
        DlogPauseCollectionHelper.Delete(Pause_Event_ID);
    }
}
