/*
 * Explains a decoration's home experience bonus: the item's name, the multiplier it adds and the
 * multiplier all owned decorations give now.
 */
using UnityEngine;

public class HomeDecorateMultipleExpUI : BaseUI
{
    [SerializeField]
    private UILabel m_nameLabel;

    [SerializeField]
    private UILabel m_itemExpLabel;

    [SerializeField]
    private UILabel m_totalExpLabel;

    public void Open(int itemId)
    {
        ConfigItem item = ConfigItem.GetByKey(itemId);
        ConfigHomeItem homeItem = ConfigHomeItem.GetByKey(itemId);
        if (m_nameLabel != null)
        {
            m_nameLabel.text = item != null ? item.ItemName : string.Empty;
        }
        if (m_itemExpLabel != null)
        {
            m_itemExpLabel.text = "+" + (homeItem != null ? homeItem.MultipleExp : 0f);
        }
        if (m_totalExpLabel != null)
        {
            // One decimal, as the decorating screen shows it.
            m_totalExpLabel.text = "x" + (Mathf.RoundToInt(HomeDataMgr.instance.GetMultipleExp() * 10) / 10f);
        }
        Open();
    }

    private void OnClickClose()
    {
        Close();
    }
}
