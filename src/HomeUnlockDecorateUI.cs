/*
 * Unlocks a decoration item before the home reaches its level, for crystals (diamonds): the cost
 * is m_costPerLevel for each level still missing. Once paid, the item can be bought like an
 * unlocked one, and the caller's callback refreshes its screen.
 */
using System;
using UnityEngine;

public class HomeUnlockDecorateUI : BaseUI
{
    /// <summary>
    /// The diamond item.
    /// </summary>
    private const int UNLOCK_COST_ID = 12001;

    [SerializeField]
    private int m_costPerLevel = 10;

    [SerializeField]
    private UILabel m_nameLabel;

    [SerializeField]
    private UILabel m_levelLabel;

    [SerializeField]
    private UILabel m_costLabel;

    private ConfigHomeDecorate m_decorate;
    private ConfigHomeItem m_item;
    private Action m_onUnlock;

    public void Open(ConfigHomeDecorate decorate, ConfigHomeItem item, Action onUnlock)
    {
        m_decorate = decorate;
        m_item = item;
        m_onUnlock = onUnlock;

        ConfigItem info = ConfigItem.GetByKey(item.ItemId);
        if (m_nameLabel != null)
        {
            m_nameLabel.text = info != null ? info.ItemName : string.Empty;
        }
        if (m_levelLabel != null)
        {
            m_levelLabel.text = item.NeedHomeLevel.ToString();
        }
        if (m_costLabel != null)
        {
            m_costLabel.text = GetCost().ToString();
        }
        Open();
    }

    private int GetCost()
    {
        return Mathf.Max(1, m_item.NeedHomeLevel - HomeDataMgr.instance.HomeData.Level) * m_costPerLevel;
    }

    private void OnClickUnlock()
    {
        if (m_decorate == null || m_item == null)
        {
            return;
        }
        int decorateId = m_decorate.DecorateId;
        int itemId = m_item.ItemId;
        PlayerItemManager.MinusItem(UNLOCK_COST_ID, GetCost(), true, true, FlowReason.HomeUnlockDecorate, (succeed) =>
        {
            if (succeed)
            {
                GDM.SaveGameData();
                HomeDataMgr.instance.HomeData.UnlockDecorate(decorateId, itemId);
                Close();
                if (m_onUnlock != null)
                {
                    m_onUnlock();
                }
            }
        }, COMMERCIAL_BUY_SCENE.Home_Shop_Not_Enouth);
    }

    private void OnClickClose()
    {
        Close();
    }
}
