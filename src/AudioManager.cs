/*
 * Loads one AudioClip per value of the Sound enum through ResourceLoading into dicSound. It plays
 * them on one background-music AudioSource and on a pool of 2D effect sources, both added to this
 * GameObject when first needed. Callers can also pass their own 3D sources. Background tracks
 * switch through coroutines that fade the old track out and the new one in over 1.5 seconds.
 * CrossFadeBGMusic and FadeOutBGM call StopAllCoroutines first, so a new request cancels any fade
 * in progress. The flags in GDM.GameData gate playback, and coin pickups are throttled by timers
 * that Update advances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : PreLoadBase
{
    /// <summary>
    /// Assigned in LoadData and LoadDateNew, so it is null until one of them has run.
    /// </summary>
    public static AudioManager Instance;
    private AudioSource BGMusicSource;
    /// <summary>
    /// A Sound has no key here when its clip was not found or has not finished loading, so every
    /// player checks ContainsKey first.
    /// </summary>
    public Dictionary<Sound, AudioClip> dicSound = new Dictionary<Sound, AudioClip>();
    /// <summary>
    /// 2D effect pool. Idle sources are reused and none are ever removed, so its size equals the
    /// most effects that have played at once.
    /// </summary>
    private List<AudioSource> gameEffectSourceList = new List<AudioSource>();
    /// <summary>
    /// 3D sources owned by callers, registered when played through here so that Mute and StopMusic
    /// reach them. Entries can be destroyed objects, so loops over it check for null.
    /// </summary>
    private List<AudioSource> gameEffectSourceList_3D = new List<AudioSource>();
    /// <summary>
    /// Sound.Max serves as "no background track"; StopMusic sets it back to this value.
    /// </summary>
    private Sound currentPlayingBGMusic = Sound.Max;

    /// <summary>
    /// Set by Update: false while 0.1 s or less has passed since the last coin sound played.
    /// </summary>
    private bool IsPlayCoin = true;
    private const float constCoinPlaySoundInterval = 0.1f;
    /// <summary>
    /// Measures the gap between coin sounds; a gap over 1 second resets CoinSequenceID in
    /// HandlePlayCoin.
    /// </summary>
    private float TimeSinceLastCoin = 0;
    private int CoinSequenceID = 0;
    float coinPlaySoundInterval = 0;
    /// <summary>
    /// Kept so that effect sources created after a Mute call start with the same mute state.
    /// </summary>
    private bool isMuted = false;

    /// <summary>
    /// Only requests the loads and yields one frame; clips arrive later through onLoadCompleted,
    /// which advances _doneCount toward _preloadCount.
    /// </summary>
    public override IEnumerator LoadData()
    {
        Instance = this;
        PreloadSounds();
        yield return null;
    }

    public override void LoadDateNew()
    {
        Instance = this;
        PreloadSounds();
        base.LoadDateNew();
    }

    void PreloadSounds()
    {
        // The cast to int[] needs Sound to have int as its underlying type. Every value is
        // requested, Max included.
        int[] soundArr = (int[])Enum.GetValues(typeof(Sound));
        _preloadCount = soundArr.Length;
        for (int i = 0; i < soundArr.Length; i++)
        {
            var sound = (Sound)soundArr[i];
            string path = "Sound/" + sound;
            ResourceLoading.Instance.Load(path, onLoadCompleted, sound);
        }
    }

    private void onLoadCompleted(string path, object arg, UnityEngine.Object asset)
    {
        // Counted even when the asset is null, so a missing file still moves _doneCount toward
        // _preloadCount. A Sound that is already stored is not added twice.
        _doneCount++;
        var sound = (Sound)arg;
        if (asset != null && !dicSound.ContainsKey(sound))
        {
            dicSound.Add(sound, asset as AudioClip);
        }
    }


    /// <summary>
    /// play difference sound
    /// </summary>
    /// <param name="sound"></param>
    public void CrossFadeBGMusic(Sound sound, bool isLoop = true, float volume = 1f, float pitch = 1f, float delayPlay = 0f)
    {
        // This stops every coroutine on this component, including a fade that is running.
        StopAllCoroutines();

        StartCoroutine(OnCrossFade(sound, isLoop, volume, pitch, delayPlay));
    }

    private IEnumerator OnCrossFade(Sound sound, bool isLoop = true, float volume = 1f, float pitch = 1f, float delayPlay = 0f)
    {
        if (!GDM.GameData.isOpenBackgroundMusic)
        {
            yield break;
        }

        if (sound == Sound.BG_InGameDay)
        {
            volume = 0.8f;
        }

        // Checked before any fade, so requesting the track that is already playing leaves it
        // untouched.
        if (sound == currentPlayingBGMusic)
        {
            yield break;
        }

        if (BGMusicSource == null)
        {
            BGMusicSource = this.gameObject.AddComponent<AudioSource>();
        }
        else
        {
            // The fade ends in StopMusic, which resets currentPlayingBGMusic to Max, so the
            // same-track check in PlayBackgroundMusic cannot block the new track.
            yield return StartCoroutine(OnFadeOutBGM());
        }

        if (delayPlay > 0)
        {
            yield return new WaitForSeconds(delayPlay);
        }
        // Starts at volume 0 and is raised by the loop below. If the clip is missing, the source
        // is not playing and the coroutine ends.
        PlayBackgroundMusic(sound, isLoop, 0f, pitch);
        float timestamp = 0f;

        if (!BGMusicSource.isPlaying)
        {
            yield break;
        }

        timestamp = Time.time + 1.5f;

        while (timestamp >= Time.time)
        {
            // Fraction of the 1.5 s that has elapsed. For example, 0.75 s in gives 1 - 0.75/1.5 =
            // 0.5, so the volume is half the target.
            BGMusicSource.volume = Mathf.Lerp(0f, volume, 1f - (timestamp - Time.time) / 1.5f);
            yield return null;
        }
    }

    public void FadeOutBGM()
    {
        StopAllCoroutines();
        StartCoroutine(OnFadeOutBGM());
    }

    IEnumerator OnFadeOutBGM()
    {
        if (!global::GDM.GameData.isOpenBackgroundMusic)
        {
            yield break;
        }

        if (BGMusicSource == null)
        {
            yield break;
        }

        if (!BGMusicSource.isPlaying)
        {
            yield break;
        }

        float t = 0f;
        float timestamp = 0f;

        // Fading from the current volume avoids a jump when a fade-in was interrupted part way.
        t = BGMusicSource.volume;

        timestamp = Time.time + 1.5f;

        while (timestamp >= Time.time)
        {
            // Yields before each step, so the first volume change comes a frame after the fade
            // starts.
            yield return null;
            BGMusicSource.volume = Mathf.Lerp(t, 0f, 1f - (timestamp - Time.time) / 1.5f);
        }

        StopMusic(Sound.Max, SettingType.BackgroundMusic);
    }

    /// <summary>
    /// 消音
    /// </summary>
    /// <param name="_mute"></param>
    public void MuteBGM(bool _mute)
    {
        // Creates the source if needed so that the mute flag is already set when music later plays
        // on it.
        if (BGMusicSource == null)
        {
            BGMusicSource = this.gameObject.AddComponent<AudioSource>();
        }

        BGMusicSource.mute = _mute;
    }
    /// <summary>
    /// 使背景音乐减弱
    /// </summary>
    /// <param name="_volume"></param>
    public void SetBGMvolume(float _volume = 1f)
    {
        if (BGMusicSource == null)
        {
            BGMusicSource = this.gameObject.AddComponent<AudioSource>();
        }

        // A Lerp factor of 0.9 moves 90% of the way toward the target in each call. For example,
        // going from 1 toward 0.3 gives 1 + (0.3 - 1) * 0.9 = 0.37.
        if (UIMgr.IsPageActive(UIPage.HomeUI))
        {
            BGMusicSource.volume = Mathf.Lerp(BGMusicSource.volume, 0.3f, .9f);
        }
        else
        {
            BGMusicSource.volume = Mathf.Lerp(BGMusicSource.volume, 1f, .9f);
        }
    }

    /// <summary>
    /// The default volume is 0.8, and OnCrossFade passes 0 so that it can fade in.
    /// </summary>
    public void PlayBackgroundMusic(Sound sound, bool isLoop = true, float volume = 0.8f, float pitch = 1f)
    {
        if (!global::GDM.GameData.isOpenBackgroundMusic)
        {
            return;
        }

        // Returning here also keeps the loop, volume and pitch of the track already playing.
        if (sound == currentPlayingBGMusic)
        {
            return;
        }

        if (BGMusicSource == null)
        {
            BGMusicSource = this.gameObject.AddComponent<AudioSource>();
        }

        // If the key exists but the clip is null, nothing plays and currentPlayingBGMusic is left
        // as it was.
        if (dicSound.ContainsKey(sound))
        {
            AudioClip audioClip = dicSound[sound];
            if (audioClip != null)
            {
                BGMusicSource.clip = audioClip;
                BGMusicSource.loop = isLoop;
                BGMusicSource.volume = volume;
                BGMusicSource.pitch = pitch;
                BGMusicSource.Play();
                currentPlayingBGMusic = sound;
            }
        }
        else
        {
            Debug.Log("===================路径中没有此声音文件  path=Sound/" + sound);
        }
    }

    /// <summary>
    /// play GameEffects Music
    /// </summary>
    /// <param name="sound"></param>
    /// <param name="isLoop"></param>
    /// <param name="volume"></param>
    /// <param name="pitch"></param>
    /// <param name="isRandom"></param>
    public void PlayGameEffectsMusic(Sound sound, bool isLoop = false, float volume = 1f, float pitch = 1f, bool isRandom = false)
    {
        if (!GDM.GameData.isOpenGameEffectsMusic) return;
        if (sound == Sound.Get_Bean)
        {
            // While throttled, a coin sound is dropped, not queued.
            if (!IsPlayCoin) return;
            sound = HandlePlayCoin();
        }
        else if (sound == Sound.Bg_Settlement)
        {
            // Runs before the settlement effect is played, so the background track is stopped
            // first.
            HandleSettlement();
        }

        AudioSource gameEffectSource = null;
        // Takes the first idle source in list order; a new one is added only when every pooled
        // source is busy.
        for (int i = 0; i < gameEffectSourceList.Count; i++)
        {
            AudioSource each = gameEffectSourceList[i];
            if (!each.isPlaying)
            {
                gameEffectSource = each;
                break;
            }
        }

        if (gameEffectSource == null)
        {
            gameEffectSource = this.gameObject.AddComponent<AudioSource>();
            gameEffectSource.mute = isMuted;
            gameEffectSourceList.Add(gameEffectSource);
        }

        if (dicSound.ContainsKey(sound))
        {
            AudioClip audioClip = dicSound[sound];
            if (audioClip != null)
            {
                gameEffectSource.clip = audioClip;
                gameEffectSource.loop = isLoop;
                gameEffectSource.volume = volume;
                gameEffectSource.pitch = pitch;
                gameEffectSource.Play();
            }
        }
        else
        {
            GlobalConfig.MyDebugLog("===================路径中没有此声音文件  path=Sound/" + sound, Log_Type.Error);
        }
    }

    /// <summary>
    /// The caller's source keeps its own position and settings. This overload skips the coin
    /// throttle and the settlement handling. The source is registered whenever the key exists, even
    /// if the clip is null.
    /// </summary>
    public void PlayGameEffectsMusic(AudioSource _3dAudioSource, Sound sound, bool isLoop = false, float volume = 1f, float pitch = 1f)
    {
        if (!GDM.GameData.isOpenGameEffectsMusic)
        {
            return;
        }
        if (dicSound.ContainsKey(sound))
        {
            AudioClip audioClip = dicSound[sound];
            if (audioClip != null)
            {
                _3dAudioSource.clip = audioClip;
                _3dAudioSource.loop = isLoop;
                _3dAudioSource.volume = volume;
                _3dAudioSource.pitch = pitch;
                _3dAudioSource.Play();
            }
            if (!gameEffectSourceList_3D.Contains(_3dAudioSource))
            {
                gameEffectSourceList_3D.Add(_3dAudioSource);
            }
        }
    }

    /// <summary>
    /// With the defaults, every pooled 2D effect stops but the 3D sources keep playing. For a named
    /// sound, only the first playing source with that clip is stopped: 2D sources are searched
    /// first, and the 3D list is searched only if none matched. A type other than these two does
    /// nothing.
    /// </summary>
    public void StopMusic(Sound sound = Sound.Max, SettingType type = SettingType.GameEffectsMusic)
    {
        if (type == SettingType.BackgroundMusic)
        {
            if (BGMusicSource == null)
            {
                BGMusicSource = this.gameObject.AddComponent<AudioSource>();
            }

            BGMusicSource.Stop();
            currentPlayingBGMusic = Sound.Max;
        }
        else if (type == SettingType.GameEffectsMusic)
        {
            if (sound == Sound.Max)
            {
                for (int i = 0; i < gameEffectSourceList.Count; i++)
                {
                    AudioSource gameEffectSource = gameEffectSourceList[i];
                    gameEffectSource.Stop();
                }
            }
            else
            {
                if (dicSound.ContainsKey(sound))
                {
                    AudioClip audioClip = dicSound[sound];
                    if (audioClip != null)
                    {
                        if (gameEffectSourceList != null && gameEffectSourceList.Count > 0)
                        {
                            for (int i = 0; i < gameEffectSourceList.Count; i++)
                            {
                                AudioSource gameEffectSource = gameEffectSourceList[i];
                                if (gameEffectSource.isPlaying)
                                {
                                    if (gameEffectSource.clip == audioClip)
                                    {
                                        gameEffectSource.Stop();
                                        return;
                                    }
                                }
                            }
                        }
                        if (gameEffectSourceList_3D != null && gameEffectSourceList_3D.Count > 0)
                        {
                            for (int i = 0; i < gameEffectSourceList_3D.Count; i++)
                            {
                                AudioSource gameEffectSource = gameEffectSourceList_3D[i];
                                if (gameEffectSource == null)
                                {
                                    continue;
                                }
                                if (gameEffectSource.isPlaying)
                                {
                                    if (gameEffectSource.clip == audioClip)
                                    {
                                        gameEffectSource.Stop();
                                        break;
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }
    }

    /// <summary>
    /// set sound's state
    /// </summary>
    /// <param name="type"></param>
    /// <param name="isOpen"></param>
    public void SetMusicState(SettingType type, bool isOpen)
    {
        // Stops first so that turning a channel off silences what is already playing.
        if (!isOpen)
        {
            SettingType _type = type;
            StopMusic(Sound.Max, _type);
        }
        if (type == SettingType.BackgroundMusic)
        {
            GDM.GameData.isOpenBackgroundMusic = isOpen;

            // Called whether the channel is being opened or closed, after the flag has been
            // stored.
            EnvironmentMgr.instance.PlayEnvironmentBGM(false);
        }
        else if (type == SettingType.GameEffectsMusic)
        {
            GDM.GameData.isOpenGameEffectsMusic = isOpen;
        }
        // Saves the changed flag.
        GDM.SaveGameData();
    }

    /// <summary>
    /// 背景音乐和音效静音
    /// </summary>
    /// <param name="isMute"></param>
    public void Mute(bool isMute)
    {
        // Unlike MuteBGM, this does not create the music source; if none exists yet, only the
        // stored flag carries the state.
        isMuted = isMute;
        if (BGMusicSource != null)
        {
            BGMusicSource.mute = isMute;
        }

        if (gameEffectSourceList != null && gameEffectSourceList.Count > 0)
        {
            for (int i = 0; i < gameEffectSourceList.Count; i++)
            {
                AudioSource effectSource = gameEffectSourceList[i];
                if (effectSource != null)
                {
                    effectSource.mute = isMute;
                }
            }
        }

        if (gameEffectSourceList_3D != null && gameEffectSourceList_3D.Count > 0)
        {
            for (int i = 0; i < gameEffectSourceList_3D.Count; i++)
            {
                AudioSource _3dSource = gameEffectSourceList_3D[i];
                if (_3dSource != null)
                {
                    _3dSource.mute = isMute;
                }
            }
        }
    }

    private void Update()
    {
        TimeSinceLastCoin += Time.deltaTime;
        // HandlePlayCoin sets this to 0, so the next coin is allowed once roughly 0.1 s of frame
        // time has built up.
        coinPlaySoundInterval += Time.deltaTime;
        if (coinPlaySoundInterval <= constCoinPlaySoundInterval)
        {
            IsPlayCoin = false;
        }
        else
        {
            IsPlayCoin = true;
        }

    }

    /// <summary>
    /// Restarts the throttle window and counts coins that come within 1 second of the previous one.
    /// Every branch yields Sound.Get_Bean. The count goes back to 0 after a gap over 1 second and
    /// otherwise keeps growing.
    /// </summary>
    private Sound HandlePlayCoin()
    {
        coinPlaySoundInterval = 0;
        IsPlayCoin = false;

        Sound result = Sound.Get_Bean;
        if (TimeSinceLastCoin > 1f)
        {
            CoinSequenceID = 0;

        }
        else
        {
            CoinSequenceID++;

            if (CoinSequenceID == 2)
            {
                result = Sound.Get_Bean;
            }
            else if (CoinSequenceID == 3)
            {
                result = Sound.Get_Bean;
            }
            else if (CoinSequenceID == 4)
            {
                result = Sound.Get_Bean;
            }
            else if (CoinSequenceID == 5)
            {
                result = Sound.Get_Bean;
            }
            else if (CoinSequenceID == 6)
            {
                result = Sound.Get_Bean;
            }
            else if (CoinSequenceID == 7)
            {
                result = Sound.Get_Bean;
            }
            else if (CoinSequenceID == 8)
            {
                result = Sound.Get_Bean;
            }
            else if (CoinSequenceID == 9)
            {
                result = Sound.Get_Bean;
            }
            else if (CoinSequenceID >= 10)
            {
                result = Sound.Get_Bean;
            }
        }

        TimeSinceLastCoin = 0;

        return result;
    }

    private void HandleSettlement()
    {
        // BGMusicSource used as a bool is false for a missing or destroyed component. Music is
        // stopped only when the music channel is on and a track is playing.
        if (
              global::GDM.GameData.isOpenBackgroundMusic
            && BGMusicSource
            && BGMusicSource.isPlaying
        )
        {
            // The settlement clip's length is read but not used; it is 0 if that clip failed
            // to load.
            var length = dicSound.TryGetValue(Sound.Bg_Settlement, out var settlementClip) && settlementClip != null ? settlementClip.length : 0f;
            // Stopping first resets currentPlayingBGMusic, then EnvironmentMgr is asked to play
            // its background music.
            StopMusic(Sound.Max, SettingType.BackgroundMusic);
            EnvironmentMgr.instance.PlayEnvironmentBGM(false);
        }
    }

    /// <summary>
    /// Forgets the 3D sources without stopping them, so Mute and StopMusic no longer reach them
    /// until they are played through here again.
    /// </summary>
    public void Clear3DSound()
    {
        if (gameEffectSourceList_3D != null && gameEffectSourceList_3D.Count > 0)
        {
            gameEffectSourceList_3D.Clear();
        }
    }
    public void ResetSomeSound()
    {
        // Clears the 3D list first, so the StopMusic call that follows stops only the pooled 2D
        // effects.
        Clear3DSound();
        StopMusic(Sound.Max, SettingType.GameEffectsMusic);
    }
    /// <summary>
    /// 切入切出的时候 暂停角色说话语音
    /// </summary>
    public void stopRoleVoice()
    {
        // Each call stops at most one playing instance of that clip.
        StopMusic(Sound.Garfield_Saying_08, SettingType.GameEffectsMusic);
        StopMusic(Sound.Garfield_Saying_15, SettingType.GameEffectsMusic);
        StopMusic(Sound.Garfield_Saying_52, SettingType.GameEffectsMusic);
        StopMusic(Sound.Garfield_Saying_46, SettingType.GameEffectsMusic);
    }
}
