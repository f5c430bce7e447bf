/*
 * One card of the flip-card panel (CardPanelHandle). Reset turns it face down and marks whether it
 * is the VIP card; ShowCard turns it face up with a prize (item icon and count), OpenCard as the
 * card the player flipped. A tap goes to the panel.
 */
using UnityEngine;

public class CardItemHandle : MonoBehaviour
{
    [SerializeField]
    private GameObject m_backObj;
    [SerializeField]
    private GameObject m_frontObj;
    [SerializeField]
    private GameObject m_vipMark;
    [SerializeField]
    private UISprite m_itemIcon;
    [SerializeField]
    private UILabel m_itemCount;

    public bool m_bOpened;

    private bool m_bVip;

    public bool Vip
    {
        get { return m_bVip; }
    }

    public void Reset(bool isVip)
    {
        m_bVip = isVip;
        m_bOpened = false;
        NGUITools.SetActive(m_backObj, true);
        NGUITools.SetActive(m_frontObj, false);
        NGUITools.SetActive(m_vipMark, isVip);
    }

    void OnClick()
    {
        GetComponentInParent<CardPanelHandle>().OnClickCard(this);
    }

    public void OpenCard(int itemId, int count)
    {
        m_bOpened = true;
        ShowCard(itemId, count);
    }

    public void ShowCard(int itemId, int count)
    {
        ConfigItem item = ConfigItem.GetByKey(itemId);
        if (item != null)
        {
            m_itemIcon.spriteName = item.ItemIcon;
        }
        m_itemCount.text = "X" + count;
        NGUITools.SetActive(m_backObj, false);
        NGUITools.SetActive(m_frontObj, true);
    }
}
