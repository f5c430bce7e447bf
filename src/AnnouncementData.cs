/*
 * Serializable save record holding a show count and a closed flag.
 */
using UnityEngine;

[System.Serializable]
public class AnnouncementData : SaveAble {
    public int showCount;
    public bool isClose;
}
