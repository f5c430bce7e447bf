/*
 * Stores a string value per string key for CDN entries and reports whether any have been recorded
 * yet.
 */
using UnityEngine;
using System;

[Serializable]
public class CDNData : SaveAble
{
    public SerializableDictionary<string, string> HashCodeDictionary = new SerializableDictionary<string, string>();

    public string GetHashCodeFromKey(string key)
    {
        // Falls back to an empty string only when the dictionary itself is null.
        string str = string.Empty;
        if (HashCodeDictionary != null)
        {
            HashCodeDictionary.TryGetValue(key, out str);
        }
        return str;
    }

    public void SetHashCode(string key, string value)
    {
        if (HashCodeDictionary != null)
        {
            // Adds new keys and overwrites existing ones, so a key holds one value at a time, and
            // the change is logged.
            if (!HashCodeDictionary.ContainsKey(key))
            {
                HashCodeDictionary.Add(key, value);
            }
            else
            {
                HashCodeDictionary[key] = value;
            }
            GlobalConfig.MyDebugLog(string.Format("[CDN] SetHashCode key:{0} value:{1}", key, value), Log_Type.Normal);
        }
    }

    public bool IsNew()
    {
        // Counts as new only while nothing has been stored.
        if (HashCodeDictionary.Count == 0)
        {
            return true;
        }
        return false;
    }
}
