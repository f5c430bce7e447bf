/*
 * One role list entry: setRoleData sets the icon sprite and label text and keeps the role id and
 * sort value on the component.
 */
using UnityEngine;

public class RoleItem : MonoBehaviour {

    public UILabel label;
    public UISprite icon;

    public UISprite labelS;
    public UISprite bottomS;
    public UISprite zhezhao;

    public int listIndex;
    public int id;
    public int elfSort;

    public void setRoleData(string iconName,string labelName,int roleID, int sort)
    {
        icon.spriteName = iconName;
        label.text = labelName;
        id = roleID;
        elfSort = sort;
    }
	
}
