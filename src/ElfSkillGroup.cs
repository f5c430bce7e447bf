/*
 * Fills one skill row with the icon sprite, the name label, and a detail label that reads the
 * name, a colon, then the detail.
 */
using UnityEngine;

public class ElfSkillGroup : MonoBehaviour 
{
    public UISprite icon;
    public UILabel nameLabel;
    public UILabel detailLabel;
    
    public void SetValue(string iconName, string skillName, string skillDetail)
    {
        icon.spriteName = iconName;
        nameLabel.text =skillName;
        detailLabel.text =skillName+" : "+skillDetail;
    }
}
