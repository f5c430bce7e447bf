/*
 * Magnet power-up. It sets the shared isMagnet flag, widens gold pickup to MAGNET_PICK_RANGE, and
 * shows the magnet prop and effect. Ending it undoes each of these.
 */
using UnityEngine;
public class MagnetItemEffect : BasePropItemEffect
{
	public static bool isMagnet = false;

	public static float MAGNET_PICK_RANGE = 10;
 
	protected override void OnStartEffect()
	{
		base.OnStartEffect();
		
		isMagnet = true;

		// Gold pickup range stays widened until OnEndEffect calls ResetPickRange.
		CharacterPickItemController.GetPickController(TriggerType.Gold).UpdatePickRange(MAGNET_PICK_RANGE);
		PlayerController.Instance.AddGameEffect(eEffectType.citiexifu, 0f);
		PlayerController.Instance.mCharacterAnimModel.mChacheModelGo.showProp(true);
	}

	public override void OnEndEffect()
	{
		base.OnEndEffect();

		isMagnet = false;
		CharacterPickItemController.GetPickController(TriggerType.Gold).ResetPickRange();
		PlayerController.Instance.RemoveGameEffect(eEffectType.citiexifu);
		PlayerController.Instance.mCharacterAnimModel.mChacheModelGo.showProp(false);
	}
	public override int ContainState
	{
		get { return 1; }
	}
}
