/*
 * Keeps the new-player guides' progress: which guide types the player has finished. The record is
 * kept in PlayerPrefs, one key per guide type.
 */
using UnityEngine;

public class NewGuideMgr
{
    private const string FINISH_KEY = "NewGuideFinish_";
    private static NewGuideMgr _instance;

    public static NewGuideMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new NewGuideMgr();
            }
            return _instance;
        }
    }

    public bool IsFinishNewGuide(EnumGuideType type)
    {
        return PlayerPrefs.GetInt(FINISH_KEY + (int)type, 0) == 1;
    }
}
