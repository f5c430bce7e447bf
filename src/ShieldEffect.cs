/*
 * Shield power-up. It keeps the character fully opaque at start and end, and reports a constant
 * full progress instead of the remaining time.
 */
using UnityEngine;
public class ShieldEffect : BasePropItemEffect
{
	CharacterAnimModel m_kAniModelContainer;
	/// <summary>
	/// Caches the player's animation model before OnStartEffect uses it.
	/// </summary>
	void Awake()
	{
		m_kAniModelContainer = PlayerController.Instance.mCharacterAnimModel;
	}
	
	public override string EffectIconName
	{
		get { return "MagicShield"; }
	}
 
	public override int ContainState
	{
		get { return 0; }
	}
	
	public override float Progress
	{
		// Always full, whatever time is left.
		get { return 1; }
	}
	
	protected override void OnStartEffect()
	{
		base.OnStartEffect();
		m_kAniModelContainer.SetCharacterAlpha(1f);
	}
	
	void AddHudunEffect()
	{
	}

	public override void OnEndEffect()
	{
		base.OnEndEffect();
		
		m_kAniModelContainer.SetCharacterAlpha(1f);
	}
	protected override void OnUpdateEffect()
	{
		base.OnUpdateEffect();
		
		float fTime = 3 - RestTime;
		float alpha = fTime * Mathf.PI / 0.5f;
	}
}
