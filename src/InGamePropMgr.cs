/*
 * The in-game prop bar of the game play page: one slot per in-game prop the config lists, with
 * its icon and how many the player has. A tap on a slot uses one of that prop and starts its
 * power-up (the prop row that the item's ItemValue names); without one, the not-enough dialog.
 */
using System.Collections.Generic;
using UnityEngine;

public class InGamePropMgr : MonoBehaviour
{
    [SerializeField]
    private UISprite[] mIcons;
    [SerializeField]
    private UILabel[] mCountLabels;

    private List<ConfigItem> m_kProps = new List<ConfigItem>();

    public void OnShow()
    {
        NGUITools.SetActive(gameObject, true);
        List<ConfigItem> kProps = m_kProps;
        kProps.Clear();
        if (ConfigItem.datas != null)
        {
            for (int i = 0; i < ConfigItem.datas.Length; i++)
            {
                if (ConfigItem.datas[i] != null && ConfigItem.datas[i].ItemType == (int)PLAYER_ITEM_TYPE.IN_GAME_PROP)
                {
                    kProps.Add(ConfigItem.datas[i]);
                }
            }
        }
        int iSlots = mIcons != null ? mIcons.Length : 0;
        for (int i = 0; i < iSlots; i++)
        {
            bool bShow = i < kProps.Count;
            if (mIcons[i] != null)
            {
                NGUITools.SetActive(mIcons[i].gameObject, bShow);
                if (bShow)
                {
                    mIcons[i].spriteName = kProps[i].ItemIcon;
                }
            }
            if (mCountLabels != null && i < mCountLabels.Length && mCountLabels[i] != null)
            {
                mCountLabels[i].text = bShow ? PlayerItemManager.getItemNumById(kProps[i].ItemId).ToString() : string.Empty;
            }
        }
    }

    public void OnClickProp(GameObject go)
    {
        int iSlot = System.Array.IndexOf(mIcons, go.GetComponent<UISprite>());
        if (iSlot < 0 || iSlot >= m_kProps.Count)
        {
            return;
        }
        ConfigItem kItem = m_kProps[iSlot];
        PlayerItemManager.UseOneItem(kItem, FlowReason.UseInGameProp, COMMERCIAL_BUY_SCENE.InGame_Prop_Not_Enough, () =>
        {
            PropItemEffectManager.AddItemEffect(ConfigProp.GetByKey(kItem.ItemValue));
            OnShow();
        });
    }
}
