/*
 * Holds one download's key, hash string, URL and loaded AssetBundle together.
 */
using System;
using UnityEngine;

public struct DownloadStruct
{
    public string Key;
    
    public string HashCode;

    public string URL;

    public AssetBundle AB;
}
