/*
 * The home shop room: one HomeShopRoomItem per food and medicine in ConfigHomeItem, laid out in
 * a grid (entries sit two levels below this screen). Medicines may be paid with a video ad. A
 * purchase flashes a notice with the bought item's icon.
 */
using System.Collections.Generic;
using UnityEngine;

public class HomeShopRoomUI : HomeRoomUIBase
{
    [SerializeField]
    private UIGrid m_grid;

    [SerializeField]
    private GameObject m_itemTemplate;

    [SerializeField]
    private UIWidget m_succeedTip;

    [SerializeField]
    private UISprite m_succeedIcon;

    private List<HomeShopRoomItem> m_items = new List<HomeShopRoomItem>();

    protected override void DoOnEnable()
    {
        base.DoOnEnable();
        InitItems();
        if (m_succeedTip != null)
        {
            m_succeedTip.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The entries are made once; later openings set them up again.
    /// </summary>
    private void InitItems()
    {
        if (ConfigHomeItem.datas == null || m_itemTemplate == null)
        {
            return;
        }
        bool adReady = SingletonOnAwake<ADShowManager>.Instance != null;
        int index = 0;
        for (int i = 0; i < ConfigHomeItem.datas.Length; i++)
        {
            ConfigHomeItem data = ConfigHomeItem.datas[i];
            if (data == null || (data.Type != (int)HOME_ITEM_TYPE.FOOD && data.Type != (int)HOME_ITEM_TYPE.MEDICINE))
            {
                continue;
            }
            if (index >= m_items.Count)
            {
                GameObject go = Instantiate(m_itemTemplate) as GameObject;
                m_grid.AddChild(go.transform);
                go.transform.localScale = Vector3.one;
                m_items.Add(go.GetComponent<HomeShopRoomItem>());
            }
            HomeShopRoomItem item = m_items[index++];
            item.Setup(data);
            item.SetShowView(adReady && data.Type == (int)HOME_ITEM_TYPE.MEDICINE);
        }
        m_itemTemplate.SetActive(false);
        m_grid.Reposition();
    }

    public void BuyItemSucceed(HomeShopRoomItem item)
    {
        if (m_succeedTip == null)
        {
            return;
        }
        if (m_succeedIcon != null && item != null && item.ItemIcon != null)
        {
            m_succeedIcon.spriteName = item.ItemIcon.spriteName;
        }
        m_succeedTip.gameObject.SetActive(true);
        m_succeedTip.alpha = 1f;
        TweenAlpha.Begin(m_succeedTip.gameObject, 0.5f, 0f).delay = 1f;
    }
}
