/*
 * Runs a scene's day/night cycle and random weather by switching EnvironmentModule objects on and
 * off from coroutines. OnEnable reads the phase from server time and calls ApplyGameSetting. When
 * weather effects are off, ApplyGameSetting deactivates the object. Otherwise it starts
 * DayNightShifting, which loops through DayTimeSet and updates the music, the DayTimeChange event
 * and a theme effect, and it starts WeatherRutine, which counts down WeatherInterval. When the
 * countdown ends, ChangeWeahter makes a weighted roll from the Weight list. A weather result stops
 * every coroutine and runs WeatherShifting, which plays that module and then calls
 * ApplyGameSetting again to resume the cycle. FogSetting holds a fog snapshot, and RandomFloat
 * gives a fixed or freshly drawn timing.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// A copy of the five RenderSettings fog values, used both as the scene default that gets restored
/// and as a module's target preset.
/// </summary>
[System.Serializable]
public class FogSetting
{
    public bool EnableFog = true;
    public Color FogColor = new Color(1.0f, 1.0f, 1.0f, 0.5f);
    public FogMode Mode = FogMode.Linear;
    public float Start = 0.0f;
    public float End = 0.0f;

    public FogSetting(bool _enablefog, Color _color, FogMode _mode, float _start, float _end)
    {
        EnableFog = _enablefog;
        FogColor = _color;
        Mode = _mode;
        Start = _start;
        End = _end;
    }
    public FogSetting()
    {
    }

    /// <summary>
    /// FogSetting arguments go through the == operator, so Equals follows the same rule.
    /// </summary>
    override public bool Equals(object obj)
    {
        if (obj.GetType() == typeof(FogSetting))
        {
            return ((FogSetting)obj) == this;
        }
        return base.Equals(obj);
    }
    /// <summary>
    /// Any two settings with EnableFog false compare equal, whatever their colour or distances.
    /// Otherwise all five fields must match exactly.
    /// </summary>
    public static bool operator ==(FogSetting leftval, FogSetting rightval)
    {
        if (leftval.EnableFog == false
            && rightval.EnableFog == false)
        {
            return true;
        }
        return leftval.EnableFog == rightval.EnableFog
            && leftval.FogColor == rightval.FogColor
            && leftval.Mode == rightval.Mode
            && leftval.Start == rightval.Start
            && leftval.End == rightval.End;
    }
    public static bool operator !=(FogSetting lefval, FogSetting rightval)
    {
        return !(lefval == rightval);
    }
    /// <summary>
    /// Lets a FogSetting be tested as a bool, which is true when fog is enabled.
    /// </summary>
    public static implicit operator bool(FogSetting _f)
    {
        return _f.EnableFog;
    }

}

/// <summary>
/// A serialized timing value that gives either a fixed number or a new random draw each time it is
/// read.
/// </summary>
[System.Serializable]
public class RandomFloat
{
    public enum RandomMode
    {
        Constant = 0,
        RandomBetween2Constants
    }
    [SerializeField]
    private RandomMode _mode = RandomMode.Constant;
    [SerializeField]
    private float _minval = 0.0f;
    [SerializeField]
    private float _maxval = 0.0f;
    public RandomFloat(float min = 0, float max = 0, RandomMode mo = RandomMode.Constant)
    {
        // In Constant mode the max argument is discarded, so new RandomFloat(3, 9) stores 3 for
        // both bounds. The bounds are then ordered, so (5, 2, RandomBetween2Constants) stores 2
        // and 5.
        max = mo == RandomMode.Constant ? min : max;
        _minval = Mathf.Min(min, max);
        _maxval = Mathf.Max(min, max);
        _mode = mo;
    }
    public float Value
    {
        get
        {
            // In random mode each read draws again, so two reads of the same field, even within
            // one expression, can differ.
            switch (_mode)
            {
                case RandomMode.Constant:
                    return _minval;
                case RandomMode.RandomBetween2Constants:
                    // The float overload of Random.Range includes both bounds.
                    return UnityEngine.Random.Range(_minval, _maxval);
                default:
                    return UnityEngine.Random.Range(_minval, _maxval);
            }
        }
    }
    public static implicit operator float(RandomFloat _f)
    {
        return _f.Value;
    }
    /// <summary>
    /// A plain number converts to a Constant with that value, so a float can be assigned straight
    /// to a RandomFloat field.
    /// </summary>
    public static implicit operator RandomFloat(float _f)
    {
        return new RandomFloat(_f, _f, RandomMode.Constant);
    }
}

public class EnvironmentMgr : MonoBehaviour
{
    /// <summary>
    /// Awake overwrites this, so the instance property returns the manager that woke most recently.
    /// </summary>
    private static EnvironmentMgr _inst = null;

    [SerializeField]
    private Camera _envCamera = null;

    /// <summary>
    /// Indexed by the EnvironmentDaytime value cast to int, so element order must match the enum
    /// values. The cycle walks the elements in order and wraps around.
    /// </summary>
    public EnvironmentModule[] DayTimeSet;
    private EnvironmentDaytime _daytime = default(EnvironmentDaytime);

    public EnvironmentModule[] WeatherSet;
    /// <summary>
    /// Comma-separated integers parsed in Awake. Entry 0 weighs "no weather" and entry k weighs
    /// WeatherSet[k-1], so "6,2,2" with two modules gives 60% none and 20% for each module.
    /// </summary>
    public string Weight;
    public RandomFloat WeatherInterval = new RandomFloat(600.0f);

    /// <summary>
    /// Seconds left until the next weather roll; WeatherRutine subtracts one each second.
    /// </summary>
    private float _wintrvl = 0;
    private int[] _weightlist;
    private int _weightSum = 0;

    private FogSetting defaultFogSetting;

    /// <summary>
    /// The WeatherSet index that is playing, or -1 when there is no weather.
    /// </summary>
    private int _weather = -1;

    private bool _firstStart = true;

    public event System.Action DayTimeChange;

    public EnvironmentDaytime PresentedDaytime
    {
        get
        {
            // Reports Day while the GameObject is inactive, for example after ApplyGameSetting has
            // switched effects off.
            return gameObject.activeSelf ? _daytime : EnvironmentDaytime.Day;
        }
    }
    public static EnvironmentDaytime WorldDaytime
    {
        get
        {
            // The parity of the server hour is cast straight to the enum, so 14:00 gives 0 and
            // 15:00 gives 1, and the phase alternates every hour.
            return (EnvironmentDaytime)((Utils.GetTime(ServerTime.Instance.CurrentTimeStamp.ToString())).Hour%2);
        }
    }
    public static EnvironmentMgr instance
    {
        get
        {
            return _inst;
        }
    }

    void Awake()
    {
        _inst = this;

        // Captures the scene fog before any module changes it, so OnDisable can restore it.
        defaultFogSetting = new FogSetting(RenderSettings.fog, RenderSettings.fogColor, RenderSettings.fogMode, RenderSettings.fogStartDistance, RenderSettings.fogEndDistance);

        string[] _weightxstr = Weight.Trim().Split(',');
        _weightlist = new int[_weightxstr.Length];
        _weightSum = 0;
        for (int _i = 0; _i < _weightxstr.Length; _i++)
        {
            // int.Parse throws on any entry that is not an integer, which stops the rest of Awake.
            _weightlist[_i] = int.Parse(_weightxstr[_i]);
            _weightSum += _weightlist[_i];
        }
    }

    public void ApplyGameSetting(bool _shifting = false)
    {
        // With effects off, the phase is forced to Day before the music is chosen.
        // SetActive(false) then triggers OnDisable, which stops coroutines, turns modules off and
        // restores the default fog.
        if (!GDM.GameData.EnableWeatherFX)
        {
            this._daytime = EnvironmentDaytime.Day;
            ISingleton<SceneThemeMgr>.Instance.SetActiveEffectZhongQiuJie(false);
            instance.PlayEnvironmentBGM();
            gameObject.SetActive(false);
        }
        else
        {
            // A false _shifting (as from OnEnable) shows the phase at once. True (after weather or
            // from RevertDaytime) fades it in.
            StartCoroutine(DayNightShifting(_daytime, _shifting));
			// On the first start the weather roll happens at once instead of after
			// WeatherInterval. A successful roll stops the day/night coroutine started just above;
			// a roll of no weather sets a new countdown, which the weather routine runs down.
			if (!NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Max) && _firstStart == true)
			{
				_firstStart = false;
				_wintrvl = 0;
				ChangeWeahter();
				PlayEnvironmentBGM();
				if (_wintrvl > 0)
				{
					StartCoroutine(WeatherRutine());
				}
				return;
			}
            // Every start after the first waits a full interval before rolling.
            _wintrvl = WeatherInterval;
            StartCoroutine(WeatherRutine());
        }
    }

    /// <summary>
    /// In battle, in a started game or in PreGame mode the in-game track is chosen; anything else
    /// gets the main track.
    /// </summary>
    public void PlayEnvironmentBGM(bool inBattle = false)
    {
        Sound soun;
        if (inBattle) {
            soun = Sound.BG_InGameDay;
        } else
        if (ISingleton<GameControl>.Instance.HasStartedGame)
        {
            soun = Sound.BG_InGameDay;
        }
        else
        {
            if (ISingleton<GameControl>.Instance.IsCurrentModeType(GAME_MODE_TYPE.PreGame))
            {
                soun = Sound.BG_InGameDay;
            }
            else
            {
                soun = Sound.BG_MainDay;
            }
        }
        if (PresentedDaytime == EnvironmentDaytime.Night)
        {
            // Adds one to the Sound value, so the night track is the member right after the
            // matching day track.
            soun = soun + 1;
        }
        AudioManager.Instance.CrossFadeBGMusic(soun, true);
    }

    private void OnDisable()
    {
        // Coroutines stop first so no fade can turn a module back on after the loops below.
        StopAllCoroutines();

        _weather = -1;
        foreach (EnvironmentModule _e in DayTimeSet)
        {
            _e.TurnOff(false);
        }
        foreach (EnvironmentModule _e in WeatherSet)
        {
            _e.TurnOff(false);
        }

        EnvironmentModule.ApplyFog(defaultFogSetting);

        // Matches what PresentedDaytime reports while the object is inactive.
        _daytime = EnvironmentDaytime.Day;
    }

    private void OnEnable()
    {
        // Unity runs Awake before OnEnable, so the weights and default fog are ready here.
        _daytime = WorldDaytime;
        ApplyGameSetting();
    }

    System.Collections.IEnumerator WeatherRutine()
    {
        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            _wintrvl -= 1.0f;

            if (_wintrvl <= 0)
            {
                // Pauses the countdown until ChangeWeahter either resets it (no weather rolled, or
                // a day/night fade in progress) or stops this coroutine by starting WeatherShifting.
                _wintrvl = int.MaxValue;
                ChangeWeahter();
            }
        }
    }

    void ChangeWeahter()
    {
		int _w = 0;
		// Mathf.Min folds extra weight entries onto the last module: "6,2,2,2" with two modules
		// turns a roll index of 3 into 2, which is WeatherSet[1].
		_w = Mathf.Min(GetRandomeByWeightList(), WeatherSet.Length);
		Debug.Log("WeatherGen Weight:" + _w);
		if (_w < 1)
		{
			_wintrvl = WeatherInterval;
			return;
		}
        int _index = _w - 1;
        if (_index < 0 || _index > WeatherSet.Length - 1)
        {
            return;
        }

        // No weather starts mid-transition; a new countdown is set, as for a roll of no weather.
        if (PresentedDaytime == EnvironmentDaytime.Shifting)
        {
            _wintrvl = WeatherInterval;
            return;
        }

        // This also stops the WeatherRutine that called in, and the day/night loop. The weather
        // then runs alone until ApplyGameSetting(true) restarts both.
        StopAllCoroutines();
        StartCoroutine(WeatherShifting(_index));
    }

    System.Collections.IEnumerator WeatherShifting(int index)
    {
        // ChangeWeahter has ruled out Shifting, so PresentedDaytime is a usable DayTimeSet index
        // here. The phase module is cut at once, and the wait only delays the weather.
        DayTimeSet[(int)PresentedDaytime].TurnOff(false);

        yield return new WaitForSeconds(DayTimeSet[(int)PresentedDaytime].ShiftingOffTime);
        _weather = index;
        // Passing false for the daytime flag makes the module pick Fog1 by day and Fog2 by night.
        WeatherSet[index].TurnOn(true, false);

        // Each wait reads the RandomFloat again, so in random mode this delay is a different draw
        // from the fade length OnShiftingOn uses.
        yield return new WaitForSeconds(WeatherSet[index].ShiftingOnTime);
        yield return new WaitForSeconds(WeatherSet[index].DurationTime);
        WeatherSet[index].TurnOff(false);

        yield return new WaitForSeconds(WeatherSet[index].ShiftingOffTime);
        _weather = -1;
        // _daytime still holds the phase from before the weather, so that phase fades back in.
        // Because _firstStart is now false, a full countdown starts.
        ApplyGameSetting(true);
    }

    int GetRandomeByWeightList()
    {
        // The int overload excludes the upper bound, so _rand is in [1, _weightSum]. With
        // "6,2,2" a roll of 1..6 returns 0, 7..8 returns 1 and 9..10 returns 2.
        int _rand = UnityEngine.Random.Range(1, _weightSum + 1);
        int _i = 0;
        for (; _i < _weightlist.Length; _i++)
        {
            _rand -= _weightlist[_i];
            if (_rand <= 0)
            {
                return _i;
            }
        }
        return _i;
    }

    public void RevertDaytime()
    {
        StopAllCoroutines();

        _weather = -1;
        foreach (EnvironmentModule _e in DayTimeSet)
        {
            _e.TurnOff(false);
        }
        foreach (EnvironmentModule _e in WeatherSet)
        {
            _e.TurnOff(false);
        }

        // Sets the phase opposite to the one server time gives, then restarts the cycle and
        // countdown with a fade.
        if (WorldDaytime == EnvironmentDaytime.Day)
        {
            _daytime = EnvironmentDaytime.Night;
        }
        else
        {
            _daytime = EnvironmentDaytime.Day;
        }
        ApplyGameSetting(true);
    }
    System.Collections.IEnumerator DayNightShifting(EnvironmentDaytime _t, bool _shift = true)
    {
        // With no modules the coroutine ends, and the phase and music stay as they are.
        if (DayTimeSet.Length < 1)
        {
            yield break;
        }

        int index = (int)_t;
        // Any value outside DayTimeSet, such as a Shifting value with no matching element, starts
        // the cycle at element 0.
        if (index < 0 || index > DayTimeSet.Length - 1)
        {
            index = 0;
        }
        yield return new WaitForSeconds(1.0f);

        while (true)
        {
            if (_shift)
            {
                _daytime = EnvironmentDaytime.Shifting;
                // The daytime flag must be true here, because _daytime is Shifting, and a
                // daytime-aware TurnOn would return without doing anything.
                DayTimeSet[index].TurnOn(true, true);
                yield return new WaitForSeconds(DayTimeSet[index].ShiftingOnTime);
            }
            else
            {
                DayTimeSet[index].TurnOn(false, true);
                _shift = true;
            }

            // Casting the index back is what ties element order to the enum values.
            _daytime = (EnvironmentDaytime)index;
            instance.PlayEnvironmentBGM();
            if (DayTimeChange != null)
            {
                DayTimeChange();
            }

            if (_daytime == EnvironmentDaytime.Day)
            {
                // The theme effect is on for every phase except Day.
                ISingleton<SceneThemeMgr>.Instance.SetActiveEffectZhongQiuJie(false);
            }
            else
            {
                ISingleton<SceneThemeMgr>.Instance.SetActiveEffectZhongQiuJie(true);
            }
            yield return new WaitForSeconds(DayTimeSet[index].DurationTime);

            // The module is cut instantly, and the next pass begins the following module's fade
            // with no gap.
            DayTimeSet[index].TurnOff(false);

            ++index;
            // With two modules the order runs 0, 1, 0, 1 and so on.
            index = index >= DayTimeSet.Length ? 0 : index;
        }
    }
}
