/*
 * Spawn settings for one road type: base type, candidate roads, mutually exclusive entries,
 * spacing distances, a forbidden-theme value and a probability.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoadData : MonoBehaviour {

    //不同类型的路的区别；
    public Road_Base_Type m_kBaseType;

    //相同类型的Road间隔之间最少要隔的距离；（比如怪龙要500米之后才出来）
    public float m_dSpawnAtLeastDistance;

    public List<Road> roads;
    public List<int> mMutexList;     // 互斥列表

    //多长距离内不会出现相同类型的Road；
    public float m_dSpawnMaxDistance;

    //路的一些目前规定的限制；
    public int m_arrForbiddenThemeValue;
    
    public int m_dProbability; //万分比
}
