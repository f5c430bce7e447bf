/*
 * An on/off switch of the settings page. IsOn shows the state (the "on" or the "off" look) without
 * touching the setting; a tap flips it and applies the setting the switch stands for: the two
 * sound channels through AudioManager.SetMusicState (which saves), the weather effects (which
 * the environment follows) and the high quality graphics straight into the saved game data.
 */
using UnityEngine;

public class CustomTroggle : MonoBehaviour
{
    [SerializeField]
    SettingType mSettingType = SettingType.BackgroundMusic;
    [SerializeField]
    GameObject mOnGo;
    [SerializeField]
    GameObject mOffGo;

    bool mIsOn;

    public bool IsOn
    {
        get { return mIsOn; }
        set
        {
            mIsOn = value;
            if (mOnGo != null)
            {
                mOnGo.SetActive(mIsOn);
            }
            if (mOffGo != null)
            {
                mOffGo.SetActive(!mIsOn);
            }
        }
    }

    void OnClick()
    {
        IsOn = !IsOn;
        switch (mSettingType)
        {
            case SettingType.BackgroundMusic:
            case SettingType.GameEffectsMusic:
                if (AudioManager.Instance != null)
                {
                    AudioManager.Instance.SetMusicState(mSettingType, mIsOn);
                }
                else
                {
                    if (mSettingType == SettingType.BackgroundMusic)
                        GDM.GameData.isOpenBackgroundMusic = mIsOn;
                    else
                        GDM.GameData.isOpenGameEffectsMusic = mIsOn;
                    GDM.SaveGameData();
                }
                break;
            case SettingType.WeatherFX:
                GDM.GameData.EnableWeatherFX = mIsOn;
                GDM.SaveGameData();
                // The environment turns itself off when the setting is off, and runs again once
                // it is on.
                if (EnvironmentMgr.instance != null)
                {
                    if (mIsOn)
                    {
                        EnvironmentMgr.instance.gameObject.SetActive(true);
                    }
                    else
                    {
                        EnvironmentMgr.instance.ApplyGameSetting();
                    }
                }
                break;
            case SettingType.HQGraphic:
                GDM.GameData.EnableHQGraphic = mIsOn;
                GDM.SaveGameData();
                break;
        }
    }
}
