/*
 * Fills one attribute row of a pet skill panel: a name, the current value as a percentage and,
 * when a next value is positive, the upgraded value in brackets with an upgrade sprite.
 */
using UnityEngine;

public class PetSkillDataDisplay : MonoBehaviour  {

    [SerializeField]
    private UILabel labelAttributeName;

    [SerializeField]
    private UILabel labelAttributeValue;

    [SerializeField]
    private UILabel labelAttributeUpgrade;

    [SerializeField]
    private UISprite spriteUpgrade;

    public void SetData(string name,float currentValue,float nextValue)
    {
        labelAttributeName.text = name ;
        labelAttributeValue.text = string.Format("{0}%", currentValue);
        // A next value of 0, which PetData reports for locked pets, hides the upgrade label and
        // sprite. Values 10 and 15 show "10%" and "(15%)".
        if (nextValue > 0)
        {
            labelAttributeUpgrade.text = string.Format("({0}%)", nextValue);
            labelAttributeUpgrade.gameObject.SetActive(true);
            spriteUpgrade.gameObject.SetActive(true);
            
        }
        else
        {
            labelAttributeUpgrade.gameObject.SetActive(false);
            spriteUpgrade.gameObject.SetActive(false);
        }
        // The row is shown on every call, even when the upgrade part is hidden.
        gameObject.SetActive(true);
    }
}
