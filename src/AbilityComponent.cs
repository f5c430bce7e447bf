using UnityEngine;

public class AbilityComponent : MonoBehaviour {

    private const int abilityWidth = 15;

    [SerializeField]
    private UISprite abilityMax; //物品能力总值

    [SerializeField]
    private UISprite abilityValue;//物品能力当前值

    [SerializeField]
    private UILabel abilityName;//名称

    [SerializeField]
    private UISprite abilityIcon;//图标

    /// <summary>
    /// Both bars take maxValue * 15 px as their width. cuttentValue is not read.
    /// </summary>
    public void SetValue(float maxValue,float cuttentValue)
    {
        abilityMax.SetDimensions((int)(maxValue * abilityWidth), (int)abilityMax.localSize.y);

        abilityValue.SetDimensions((int)(maxValue * abilityWidth), (int)abilityValue.localSize.y);
    }
}
