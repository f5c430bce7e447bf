/*
 * The pre-run boosts of a round. StartGameWithSeeingPrewar is set when the round was entered by
 * watching a video for a boost, so the game play page does not offer the boosts again. A used
 * boost starts the power-up of its kind: the head start runs faster, the score and coin boosts
 * double them, the super fly flies.
 */
public class PreWarPropManager
{
    public static bool StartGameWithSeeingPrewar = false;

    public static void UsePreWarProp(PRE_WAR_TYPE eType)
    {
        string strPropType = null;
        switch (eType)
        {
            case PRE_WAR_TYPE.HEAD_START:
                strPropType = "MagicEnergy";
                break;
            case PRE_WAR_TYPE.HEAD_SCORE:
                strPropType = "MultiPoint";
                break;
            case PRE_WAR_TYPE.HEAD_DOUBLE_COIN:
                strPropType = "MagicGold";
                break;
            case PRE_WAR_TYPE.SUPER_FLY:
                strPropType = "MagicFly";
                break;
        }
        for (int i = 0; i < ConfigProp.datas.Length; i++)
        {
            if (ConfigProp.datas[i].PropType == strPropType)
            {
                PropItemEffectManager.AddItemEffect(ConfigProp.datas[i]);
                return;
            }
        }
    }
}
