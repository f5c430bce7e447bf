/*
 * Plain data holder with public index, name and len fields, no behaviour.
 */
using UnityEngine;

public  class MeshInfo
{
    public int index;
    public string name;
    public int len;
}
