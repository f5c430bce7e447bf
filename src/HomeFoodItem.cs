/*
 * One food slot of the dining room: shows a held food or medicine and its count. Dragging it
 * (through its HomeFoodDragDropItem child) opens the pet's mouth area; dropped on the mouth, one
 * is used and fed to the pet, unless the pet is full.
 */
using UnityEngine;

public class HomeFoodItem : MonoBehaviour
{
    [SerializeField]
    private UISprite m_icon;

    [SerializeField]
    private UILabel m_numLabel;

    private HomeDiningroomUI m_ui;
    private ConfigHomeItem m_itemInfo;
    private bool m_openMouth;

    public void Init(HomeDiningroomUI ui)
    {
        m_ui = ui;
    }

    /// <summary>
    /// Shows itemInfo, or an empty slot for null.
    /// </summary>
    public void UpdateItemInfo(ConfigHomeItem itemInfo)
    {
        m_itemInfo = itemInfo;
        bool show = itemInfo != null;
        if (m_icon != null)
        {
            m_icon.gameObject.SetActive(show);
            if (show)
            {
                AtlasManager.s_Instance.SetNewItemIconById(itemInfo.ItemId, m_icon);
            }
        }
        if (m_numLabel != null)
        {
            m_numLabel.gameObject.SetActive(show);
            if (show)
            {
                m_numLabel.text = PlayerItemManager.getItemNumById(itemInfo.ItemId).ToString();
            }
        }
    }

    /// <summary>
    /// Whether the slot holds food that can be fed (an item with a count above 0).
    /// </summary>
    public bool Fully()
    {
        return m_itemInfo != null && PlayerItemManager.getItemNumById(m_itemInfo.ItemId) > 0;
    }

    public void OnFoodDragStart()
    {
        m_openMouth = false;
        if (!Fully())
        {
            return;
        }
        m_ui.DraggingItem = this;
        m_ui.MouthArea.SetActive(true);
    }

    /// <summary>
    /// The pet opens its mouth for the food once it is moved, unless it is full.
    /// </summary>
    public void OnFoodMove()
    {
        HomeRoleController role = m_ui.RoleControl;
        if (!m_openMouth && Fully() && role != null && !role.Fully && !role.Sleeping)
        {
            m_openMouth = true;
            role.PlaySpecialAnim(HomeRoleAnimName.OPEN_MOUTH, false);
        }
    }

    public void OnFoodDrop(bool onMouth)
    {
        m_ui.DraggingItem = null;
        m_ui.MouthArea.SetActive(false);

        HomeRoleController role = m_ui.RoleControl;
        if (role == null)
        {
            return;
        }
        if (!onMouth || !Fully() || role.Fully || role.Sleeping)
        {
            if (m_openMouth)
            {
                role.PlayIdle();
            }
            m_openMouth = false;
            return;
        }
        m_openMouth = false;

        int itemId = m_itemInfo.ItemId;
        int roleId = role.RoleId;
        HomeItemMgr.instance.UseItem(itemId, 1, FlowReason.HomeFavoriteFood, (succeed) =>
        {
            if (succeed)
            {
                HomeDataMgr.instance.FeedItem(roleId, itemId);
                role.PlayEatAnim(itemId);
            }
            else
            {
                role.PlayIdle();
            }
        });
    }
}
