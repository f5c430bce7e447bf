/*
 * One track piece in a road data: the module (the prefab path of the piece) and, once RoadPackage
 * has copied it into a RoadDataStruct, the struct it belongs to.
 */
using System;

[Serializable]
public class Road
{
    public string module;

    [NonSerialized]
    public RoadDataStruct m_kBelongRoadDataStruct;
}
