/*
 * Controls one environment effect: a container object, its child particle systems and two fog
 * presets, with timings that EnvironmentMgr also reads. Awake collects the particle systems, hides
 * the container and stops the particles, so nothing shows until TurnOn. TurnOn either applies fog
 * and starts the particles at once, or fades RenderSettings fog from its current state to the
 * chosen preset over ShiftingOnTime and then does the same. The preset is Fog1 unless the call
 * follows the manager's phase and it is night, in which case it is Fog2. TurnOff hides the
 * container and stops the particles but leaves the fog as it is.
 */
using UnityEngine;
using System.Collections;

public class EnvironmentModule : MonoBehaviour
{
    public enum EnvironmentModuleStatus
    {
        Disabled = 0,
        ShiftingOn,
        On,
        ShiftingOff,
        Off
    }

    [HideInInspector]
    public EnvironmentModuleStatus Status = EnvironmentModuleStatus.Disabled;

    public ParticleSystem MainParticleSystem;
    public GameObject Container;
    private ParticleSystem[] particleSystemSet;

    /// <summary>
    /// EnvironmentMgr uses these for its waits, and OnShiftingOn uses ShiftingOnTime as the fade
    /// length.
    /// </summary>
    public RandomFloat ShiftingOnTime = new RandomFloat(3.0f);        //渐变开启时间
    public RandomFloat ShiftingOffTime = new RandomFloat(2.0f);       //渐变关闭时间
    public RandomFloat DurationTime = new RandomFloat(60.0f);         //持续时间

    /// <summary>
    /// Fog1 serves the day and any call that ignores daytime; Fog2 serves the night.
    /// </summary>
    [SerializeField]
    private FogSetting Fog1 = new FogSetting();
    [SerializeField]
    private FogSetting Fog2 = new FogSetting();

    void Awake()
    {
        // Collected once here and reused by FullOn and FullOff.
        particleSystemSet = gameObject.GetComponentsInChildren<ParticleSystem>();
        if(Container)
        {
            Container.SetActive(false);
        }
        
        foreach (ParticleSystem _p in particleSystemSet)
        {
            _p.playOnAwake = false;
            _p.Stop();
        }
    }

    public static void ApplyFog(FogSetting Fog)
    {
        RenderSettings.fog = Fog.EnableFog;
        RenderSettings.fogMode = Fog.Mode;
        RenderSettings.fogColor = Fog.FogColor;
        RenderSettings.fogStartDistance = Fog.Start;
        RenderSettings.fogEndDistance = Fog.End;
    }

    public void TurnOn(bool _shifting, bool _ignorDaytime)
    {
        // Ignoring daytime always uses Fog1 and skips the Shifting check. The manager's day/night
        // loop needs this because its own fade sets the phase to Shifting.
        if (_ignorDaytime)
        {
            if (_shifting)
            {
                StartCoroutine(OnShiftingOn(Fog1));
            }
            else
            {
                FullOn(Fog1);
            }
            return;
        }
        // A daytime-aware call does nothing while the manager is between phases.
        if (EnvironmentMgr.instance.PresentedDaytime == EnvironmentDaytime.Shifting)
        {
            return;
        }
        if (_shifting)
        {
            StartCoroutine(OnShiftingOn(
                EnvironmentMgr.instance.PresentedDaytime == EnvironmentDaytime.Day ? Fog1 : Fog2
                ));
        }
        else
        {
            FullOn(
                EnvironmentMgr.instance.PresentedDaytime == EnvironmentDaytime.Day ? Fog1 : Fog2
                );
        }
    }

    public void TurnOff(bool _shifting)
    {
        if (_shifting)
        {
            StartCoroutine(OnShiftingOff());
        }
        else
        {
            FullOff();
        }
    }

    System.Collections.IEnumerator OnShiftingOn(FogSetting Fog)
    {
        // A snapshot of the live fog, which is the starting point of the fade.
        FogSetting _currentFog = new FogSetting(RenderSettings.fog, RenderSettings.fogColor, RenderSettings.fogMode, RenderSettings.fogStartDistance, RenderSettings.fogEndDistance);

        // Because two disabled fogs count as equal, this path still waits ShiftingOnTime before
        // the particles start.
        if(_currentFog == Fog)
        {
            yield return new WaitForSeconds(ShiftingOnTime);
            FullOn(Fog);
            yield break;
        }

        // When fog is off, it is switched on using the target's colour at zero alpha, so the fade
        // only raises the alpha.
        if(!RenderSettings.fog)
        {
            _currentFog.FogColor = new Color(Fog.FogColor.r, Fog.FogColor.g, Fog.FogColor.b, 0);
            _currentFog.Start = Fog.Start;
            _currentFog.End = Fog.End;
            _currentFog.Mode = Fog.Mode;
            _currentFog.EnableFog = true;
            EnvironmentModule.ApplyFog(_currentFog);
        }

        // When the target is disabled, the preset object itself is rewritten to the current colour
        // at zero alpha, so the fog fades out before FullOn turns it off.
        if (!Fog.EnableFog)
        {
            Fog.FogColor = new Color(_currentFog.FogColor.r, _currentFog.FogColor.g, _currentFog.FogColor.b, 0);
            Fog.Start = _currentFog.Start;
            Fog.End = _currentFog.End;
            Fog.Mode = _currentFog.Mode;
        }

        float _dt = 0;
        float _p = 0;
        float _lastyieldTime = Time.time;
        if (Container)
        {
            Container.SetActive(true);
        }
        // A ShiftingOnTime of 0 skips the loop, so no division by zero happens. With 3 seconds, at
        // 1.5 s the value _p is 0.5 and each fog value is halfway.
        while (_dt < ShiftingOnTime)
        {
            _p = _dt / ShiftingOnTime;
            RenderSettings.fogColor = Color.Lerp(_currentFog.FogColor, Fog.FogColor, _p);
            RenderSettings.fogStartDistance = Mathf.Lerp(_currentFog.Start, Fog.Start, _p);
            RenderSettings.fogEndDistance = Mathf.Lerp(_currentFog.End, Fog.End, _p);
            yield return null;
            // Real frame time is summed, so the fade length does not depend on frame rate.
            _dt += Time.time - _lastyieldTime;
            _lastyieldTime = Time.time;
        }

        // FullOn applies the exact preset, including EnableFog and Mode, which the loop never
        // interpolates.
        FullOn(Fog);
    }

    private void FullOn(FogSetting Fog)
    {
        ApplyFog(Fog);

        if (Container != null)
        {
            Container.SetActive(true);
        }

        if (particleSystemSet != null)
        {
            foreach (ParticleSystem p in particleSystemSet)
            {
                // Clear before Play restarts the effects without leftover particles. Destroyed
                // particle systems are skipped, as in FullOff.
                if (p)
                {
                    // Clearing first removes any leftover particles before the effect restarts.
                    p.Clear();
                    p.Play();
                }
            }
        }
    }

    private void FullOff()
    {
        if (Container)
        {
            Container.SetActive(false);
        }

        if (particleSystemSet != null)
        {
            foreach (ParticleSystem p in particleSystemSet)
            {
                if (p)
                {
                    p.Stop();
                }
            }
        }
    }

    System.Collections.IEnumerator OnShiftingOff()
    {
        yield return null;
    }
}
