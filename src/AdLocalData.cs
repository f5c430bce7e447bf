/*
 * Serializable save record holding a year, month and day, a main view count, two lists of int
 * key-value pairs and a sleep potion use count.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class AdLocalData : SaveAble {
    public int _year;
    public int _month;
    public int _day;
    public int _mainViewCount;
    public List<AdLocalDataKeyValue> _storeViewList = new List<AdLocalDataKeyValue>();
    public List<AdLocalDataKeyValue> _potionStoreList = new List<AdLocalDataKeyValue>();
    public int _useSleepPotionCount;
}

/// <summary>
/// Holds one int key with its int value, used as list entries in place of a dictionary.
/// </summary>
[System.Serializable]
public class AdLocalDataKeyValue
{
    public int key;
    public int val;
}
