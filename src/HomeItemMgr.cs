/*
 * The home items (food, medicine, decorations) the player holds. Their counts are the ordinary
 * item counts of PlayerItemManager; this adds and uses them, saves, and tells the home screens
 * which item was added, changed or used up.
 */
using System;

public class HomeItemMgr
{
    private static HomeItemMgr m_instance;
    public static HomeItemMgr instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new HomeItemMgr();
            }
            return m_instance;
        }
    }

    /// <summary>
    /// The item id of an item added, of one whose count fell but stays above 0, of one used up.
    /// </summary>
    public event Action<int> OnItemAdd;
    public event Action<int> OnItemChange;
    public event Action<int> OnItemDelete;

    public void AddItem(int itemId, int count, FlowReason reason)
    {
        if (PlayerItemManager.AddItem(itemId, count, reason))
        {
            GDM.SaveGameData();
            if (OnItemAdd != null)
            {
                OnItemAdd(itemId);
            }
        }
    }

    /// <summary>
    /// Takes count of the item; callBack (may be null) tells whether there were enough.
    /// </summary>
    public void UseItem(int itemId, int count, FlowReason reason, Action<bool> callBack)
    {
        PlayerItemManager.MinusItem(itemId, count, false, false, reason, (succeed) =>
        {
            if (succeed)
            {
                GDM.SaveGameData();
                Action<int> handler = PlayerItemManager.getItemNumById(itemId) > 0 ? OnItemChange : OnItemDelete;
                if (handler != null)
                {
                    handler(itemId);
                }
            }
            if (callBack != null)
            {
                callBack(succeed);
            }
        });
    }
}
