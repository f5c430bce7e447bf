/*
 * Holds a user service end time and per-service-type report flags for saving.
 */
using System;
using UnityEngine;

[Serializable()]
public class UserServiceSaveData : SaveAble
{
    public uint m_uiUserServiceEndTime;
    public SerializableDictionary<int, bool> m_arrNeedToReportServiceType = new SerializableDictionary<int, bool>();
}
