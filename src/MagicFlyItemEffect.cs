/*
 * Magic-flight power-up. Starting it switches the game into MagicFly mode for the effect's time
 * and lays out airborne coins. Ending it returns to running mode and releases those coins.
 */
using UnityEngine;
public class MagicFlyItemEffect : BasePropItemEffect
{
	public const float MAGIC_FLY_PICK_RANGE = 12.5f;
	public override string EffectIconName
	{
		get { return "MagicFly"; }
	}
	protected override void OnStartEffect()
	{
		base.OnStartEffect();
		
		// Falls back to the minimum speed when the player's speed is zero.
		float dSpeed = PlayerProperty.mMoveSpeed.Value != 0 ? PlayerProperty.mMoveSpeed.Value : GameRoundInfo.MIN_MOVE_SPEED;
		float dBegin = m_dEffectRestTime * dSpeed * 2;
		float dEnd = dBegin - dSpeed * 3;
		// With 10 s left and speed 20: dBegin 400, dEnd 340, and coins start 60 units behind the
		// player's z.
		float dBeginZ = PlayerController.Instance.transform.position.z - dSpeed * 3;
	
		// 切换到魔法飞行模式
		if(!ISingleton<GameControl>.Instance.IsCurrentModeType(GAME_MODE_TYPE.MagicFly))
		{
			int nModeSubType = 0;
			if(m_kPropConfig != null)
			{
				nModeSubType = m_kPropConfig.PropSubType;
			}
			ISingleton<GameControl>.Instance.ChangeMode(GAME_MODE_TYPE.MagicFly, m_dEffectRestTime, null, nModeSubType);
		}
		
		ISingleton<AirGoldsManager>.Instance.Init(dBeginZ, dEnd, MagicFlyMode.MAGIC_FLY_HEIGHT);
	}

	public override void OnEndEffect()
	{
		base.OnEndEffect();
		// Returns to Running only if still flying, so a mode set elsewhere is kept.
		if(ISingleton<GameControl>.Instance.IsCurrentModeType(GAME_MODE_TYPE.MagicFly))
		{
			ISingleton<GameControl>.Instance.ChangeMode(GAME_MODE_TYPE.Running, null);
		}
		ISingleton<AirGoldsManager>.Instance.ReleaseGolds();
	}
	public override int ContainState
	{
		get { return 1; }
	}
}
