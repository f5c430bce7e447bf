/*
 * The score multiplier power-up: while it lasts every score point is multiplied by the effect's
 * value (PropItemEffectManager.GetMultiPointValue reads it).
 */
public class MultiPointEffect : BasePropItemEffect
{
    public override string EffectIconName
    {
        get { return "MultiPoint"; }
    }
}
