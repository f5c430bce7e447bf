/*
 * The settings of a road trigger (ITriggerBase) as plain typed arrays, so that each trigger can
 * write its fields out and read them back in one call. Each trigger decides what goes where.
 */
using System;
using UnityEngine;

[Serializable]
public class TriggerBaseStruct
{
    public bool[] m_bDatas;
    public int[] m_iDatas;
    public uint[] m_uiDatas;
    public float[] m_fDatas;
    public string[] m_strDatas;
    public Vector3[] m_vct3Datas;
}
