/*
 * Data object for one push-gift config; push_prop is the percentage threshold that the revive push
 * managers compare against a 0–99 roll.
 */
using UnityEngine;

public class Push_Gift_Struct : IBaseDataObject
{
    public Push_Gift_Struct()
    {}

    public int type { get; set; }

    public int push_prop { get; set; }

    public string list { get; set; }
}
