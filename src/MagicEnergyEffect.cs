/*
 * The magic energy power-up: while it lasts the runner runs faster. SPEED_RATIO is the bonus
 * that GameRoundInfo adds to the run speed (4 speed units per 1); the effect's value sets it.
 * The game play page tells of the speed-up.
 */
using UnityEngine;

public class MagicEnergyEffect : BasePropItemEffect
{
    public static float SPEED_RATIO = 0;

    public override string EffectIconName
    {
        get { return "MagicEnergy"; }
    }

    protected override void OnStartEffect()
    {
        base.OnStartEffect();
        SPEED_RATIO = m_dFuncValue > 0 ? m_dFuncValue : 1;
        GamePlayPage.Instance.ShowSpeedUpTips();
    }

    public override void OnEndEffect()
    {
        base.OnEndEffect();
        SPEED_RATIO = 0;
    }
}
