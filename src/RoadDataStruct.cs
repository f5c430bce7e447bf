/*
 * A road data (RoadData prefab) taken apart for one use on the track: its name, its base type and
 * its pieces in order, each piece pointing back at this struct.
 */
using System.Collections.Generic;

public class RoadDataStruct
{
    public string name;
    public Road_Base_Type m_kBaseType;
    public List<Road> roads;
}
