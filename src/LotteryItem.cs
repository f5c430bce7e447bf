/*
 * Fills one reward slot's icon and labels from a shop config entry. Init either marks the item as
 * already owned and shows what it converts into, or shows the shop item's own name.
 */
using UnityEngine;

/// <summary>
/// 随机奖励类
/// </summary>
public class LotteryItem : MonoBehaviour {
	// 奖励的图片
	public UISprite UISprite_RewardIcon;
	// 物品名称
	public UILabel UILabel_ItemName;

	public UILabel UILabel_InsteadName;
	//转盘继承背景
	public GameObject Insteadbg;

	public void Init(ConfigShop cfgItem,bool isInstead=false,GoodsInfo info=null)
	{
		// Both conditions are needed: with isInstead true but info null, the normal branch runs.
		if(isInstead&&info!=null)
		{
			ConfigItem insteadCfgItem = PlayerItemManager.getItemDataById(info.insteadID);
			AtlasManager.s_Instance.SetIcon("NewItemAtlas", cfgItem.LocalIcon, UISprite_RewardIcon, false);
			
			UILabel_ItemName.text = "已拥有";
			
			// The null checks let slots without these optional objects still initialise.
			if(UILabel_InsteadName!=null)
			{
				// For insteadNum 5, the label is "转", then the item name, then "X5".
				UILabel_InsteadName.text=string.Concat("转", insteadCfgItem.ItemName, "X", info.insteadNum);
				UILabel_InsteadName.gameObject.SetActive(true);
			}
			if(Insteadbg!=null)
			{
				Insteadbg.SetActive(true);
			}
		}
		else
		{
			UILabel_ItemName.text = ConfigUtil.getShopItemName(cfgItem.GoodsId);
			
			AtlasManager.s_Instance.SetIcon("NewItemAtlas", cfgItem.LocalIcon, UISprite_RewardIcon, false);
			
			if(UILabel_InsteadName!=null)
			{
				UILabel_InsteadName.gameObject.SetActive(false);
			}
			if(Insteadbg!=null)
			{
				Insteadbg.SetActive(false);
			}
		}
	}
}
