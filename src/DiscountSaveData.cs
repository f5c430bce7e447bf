/*
 * Save record mapping int keys to uint values in a serializable dictionary.
 */
using UnityEngine;

public class DiscountSaveData : SaveAble
{

    public SerializableDictionary<int, uint> m_arrDiscountPackageSaveTime = new SerializableDictionary<int, uint>();

}
