/*
 * Double-gold power-up. It records where and when it was picked up in statics, shows the player
 * effect, and notifies the road gold items when it starts and ends.
 */
using UnityEngine;
public class MagicGoldEffect : BasePropItemEffect
{
	public static float m_dGetDoubleGoldPropPos;
	public static float m_dEffectStartTime;
	
	
	public override string EffectIconName
	{
		get { return "MagicGold"; }
	}
	
	public override int ContainState
	{
		get { return 0; }
	}
	
	protected override void OnStartEffect()
	{
		base.OnStartEffect();
		 
		PlayerController.Instance.AddGameEffect(eEffectType.sbjb_hy, 0f);
		m_dGetDoubleGoldPropPos = PlayerController.Instance.mTranSelf.position.z;
		m_dEffectStartTime = Time.time;
			
		RoadGoldItem.OnMagicGoldEffectStart();
	}
	
	public static float GetChangeDelayTime(float  dZ)
	{
		// Delay grows with distance behind the pickup point: pickup z 100, dZ 30 gives (100 − 30)
		// / 35 = 2 s.
		return (m_dGetDoubleGoldPropPos - dZ) / 35f;
	}

	public override void OnEndEffect()
	{
		base.OnEndEffect();
		PlayerController.Instance.RemoveGameEffect(eEffectType.sbjb_hy);
		RoadGoldItem.OnMagicGoldItemEffectEnd();
	}
}
