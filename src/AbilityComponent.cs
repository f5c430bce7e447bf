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
    /// The max bar takes maxValue * 15 px as its width; the value bar takes cuttentValue * 15 px.
    /// </summary>
    public void SetValue(float maxValue,float cuttentValue)
    {
        abilityMax.SetDimensions((int)(maxValue * abilityWidth), (int)abilityMax.localSize.y);

        abilityValue.SetDimensions((int)(cuttentValue * abilityWidth), (int)abilityValue.localSize.y);
    }
}
