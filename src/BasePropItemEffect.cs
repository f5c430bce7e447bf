/*
 * Runs one timed power-up on the player as a component. setRestTime arms it with a duration, a
 * value and an end callback, then calls OnStartEffect. Update counts down on each unpaused frame
 * and calls OnUpdateEffect, and at zero it runs OnEndEffect and removes the component. Subclasses
 * override these hooks.
 */
using UnityEngine;
public class BasePropItemEffect : MonoBehaviour
{
	public float m_dEffectRestTime;
	public System.Action m_kOnEffectEnd;
	public float m_dFuncValue;
	bool m_bForever;
	float m_dTotalTime;
	public ConfigProp m_kPropConfig;

	public virtual string EffectIconName
	{
		get { return "Magnet"; }
	}
	 
	public void setRestTime(ConfigProp kPropConfig, float time, float dFuncValue, System.Action kOnEffectEnd, bool bForever)
	{
		// Re-arming a live effect first fires the callback it already holds, so that caller still
		// learns its effect ended.
		if(m_kOnEffectEnd != null)
		{
			m_kOnEffectEnd();
		}
		m_kPropConfig = kPropConfig;
		m_dTotalTime = time;
		m_dEffectRestTime = time;
		m_dFuncValue = dFuncValue;
		m_kOnEffectEnd = kOnEffectEnd;
		m_bForever = bForever;
		OnStartEffect();
	}

	public float RestTime
	{
		get { return m_dEffectRestTime; }
	}
	public virtual float Progress
	{
		// Fraction left: 4 of 10 seconds gives 0.4.
		get { return m_dEffectRestTime / m_dTotalTime; }
	}

	public virtual int ContainState
	{
		get { return 0; }
	}
	
	void Update()
	{
		// Forever effects never count down, and a paused game freezes the timer.
		if(!m_bForever && !ISingleton<GameControl>.Instance.HasPausedGame)
		{
			m_dEffectRestTime -= Time.deltaTime;
			OnUpdateEffect();
			
			if (m_dEffectRestTime <= 0)
			{
				OnEndEffect();
				// Destroys only this component, not the player object.
				Destroy(this);
			}
		}
	}
	
	protected virtual void OnStartEffect()
	{	
	}
	
	protected virtual void OnUpdateEffect()
	{
	}

	public virtual void OnEndEffect()
	{
		if(m_kOnEffectEnd != null)
		{
			m_kOnEffectEnd();
		}
	}
}
