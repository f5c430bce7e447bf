/*
 * Shows one reward item. The icon is always set from the item id through AtlasManager. The count
 * label gets nNumber only when ConfigItem has an entry for that id; otherwise the earlier text
 * stays.
 */
using UnityEngine;

public class ScoreRankAwardItem : MonoBehaviour, IUtilityItem
{
    [SerializeField]
    UISprite m_icon;
    [SerializeField]
    UILabel m_countLabel;

    public void Setup<D>(D data)
    {
        gameObject.SetActive(true);
        var curItemData = data as GainItemData;
        AtlasManager.s_Instance.SetItemIconById(curItemData.nItemId, m_icon);
        var itemData = ConfigItem.GetByKey(curItemData.nItemId);
        if (itemData != null)
        {
            if (itemData.ItemType == 101)
            {
                m_countLabel.text = curItemData.nNumber.ToString();
            }
            else
            {
                m_countLabel.text = curItemData.nNumber.ToString();
            }
        }
    }

    public void CloseSelf()
    {
        gameObject.SetActive(false);
    }
}
