/*
 * Magic-jump power-up. While active it enables the MagicJumpGold pick collider and the magic-shoe
 * model. In its last three seconds it flashes the character white, and it restores everything on
 * end.
 */
using UnityEngine;
public class MagicJumpItemEffect : BasePropItemEffect
{
	public const float SHINNING_TOTAL_DURATION = 3;
	/// <summary>
	/// Static and true from the start; nothing changes it.
	/// </summary>
	public static bool m_bHasLandAfterMagicJump = true;
	
	public override string EffectIconName
	{
		get { return "MagicJump"; }
	}
	
	public override int ContainState { get { return 0; } }
	
	protected override void OnStartEffect()
	{
		base.OnStartEffect();
	 
		PlayerController.Instance.AddGameEffect(eEffectType.sctx_ql, 0f);
		
		CharacterPickItemController.GetPickController(TriggerType.MagicJumpGold).SetColliderState(true);
		// Clears any leftover whiteness before the effect starts.
		PlayerController.Instance.mCharacterAnimModel.SetCharacterRatioToWhite(0, true);
		
		PlayerController.Instance.mCharacterAnimModel.mChacheModelGo.SetMagicShoeState(true);
	}
	
	public override void OnEndEffect()
	{
		base.OnEndEffect();
		 
		CharacterPickItemController.GetPickController(TriggerType.MagicJumpGold).SetColliderState(false);
		
		PlayerController.Instance.mCharacterAnimModel.mChacheModelGo.SetMagicShoeState(false);
		// Resets whiteness, since the flash may have stopped mid-pulse.
		PlayerController.Instance.mCharacterAnimModel.SetCharacterRatioToWhite(0, true);
		PlayerController.Instance.RemoveGameEffect(eEffectType.sctx_ql);
	}
	
	protected override void OnUpdateEffect()
	{
		base.OnUpdateEffect();
		
		// Flashing starts only in the final 3 seconds.
		if(RestTime <= SHINNING_TOTAL_DURATION)
		{
			float fTime = SHINNING_TOTAL_DURATION - RestTime;
			// One flash per 0.8 s: at 2.6 s left, fTime is 0.4, alpha is π/2, and whiteness is
			// |sin| × 0.8 = 0.8.
			float alpha = fTime * Mathf.PI / 0.8f;
			PlayerController.Instance.mCharacterAnimModel.SetCharacterRatioToWhite(Mathf.Abs(Mathf.Sin(alpha)) * 0.8f, true);
		}
	}
}
