/*
 * Scenery slot on a track piece that shows one of its children, the one made for the run's
 * environment type (RoadController draws that type when the run starts). A child named after an
 * environment type (High, Med, Low) is shown only for that type; the others stay as they are.
 */
using System;
using UnityEngine;

public class RandomRoadSkinGenerator : RoadPoolItem
{
    /// <summary>
    /// One of the real environment types (not None or Max), with equal chance.
    /// </summary>
    public static Road_Environment_Type GetRandomEnvironmentType()
    {
        return (Road_Environment_Type)UnityEngine.Random.Range((int)Road_Environment_Type.None + 1, (int)Road_Environment_Type.Max);
    }

    public override void AfterSetPositionInfos()
    {
        base.AfterSetPositionInfos();
        Road_Environment_Type eType = RoadController.Instance != null ? RoadController.Instance.m_kCurrentEnvironmentType : Road_Environment_Type.None;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform ts = transform.GetChild(i);
            if (Enum.IsDefined(typeof(Road_Environment_Type), ts.name))
            {
                ts.gameObject.SetActive(ts.name == eType.ToString());
            }
        }
    }
}
