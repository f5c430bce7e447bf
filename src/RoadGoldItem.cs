/*
 * A coin on the road. A silver coin counts as silver, except while the magic gold effect runs:
 * then every coin counts as gold (MagicGoldEffect starts and ends that through the statics here).
 */
using UnityEngine;

public class RoadGoldItem : RoadPropItem
{
    private static bool s_bMagicGold = false;

    [SerializeField]
    private bool m_bSilver = false;

    public static void OnMagicGoldEffectStart()
    {
        s_bMagicGold = true;
    }

    public static void OnMagicGoldItemEffectEnd()
    {
        s_bMagicGold = false;
    }

    public RoadGoldItem()
    {
        m_eTriggerType = TriggerType.Gold;
    }

    protected override void OnPickedItem()
    {
        if (m_bSilver && !s_bMagicGold)
        {
            GameRoundInfo.AddSilverItem(1);
        }
        else
        {
            GameRoundInfo.AddGoldItem(1);
        }
    }
}
