/*
 * Offers the pre-war items during a run. Awake collects every ConfigItem of the pre-war type once
 * and builds two reusable PreWarItem widgets under the grid. Open picks at most two candidates at
 * random and fills the widgets, and Close hides them only after Open has shown at least one.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamePlayPreWarMgr : MonoBehaviour
{
    private const int MAX_SHOW_ITEMS = 2;
    private const float PRE_WAR_ITEM_SCALE = 1f;
    private const float PRE_WAR_ITEM_ALPHA = 1f;

    private List<ConfigItem> mPreWarItemDataList;
    private List<ConfigItem> mCanShowPreWarItem;
    [SerializeField]
    private UIGrid mGrid;
    private List<PreWarItem> mPreWarPrefabItems;


    /// <summary>
    /// Set only when Open fills at least one widget, so Close does nothing when Open showed no
    /// items.
    /// </summary>
    private bool m_bOpend;

    private void Awake()
    {
        mPreWarItemDataList = new List<ConfigItem>();
        mPreWarPrefabItems = new List<PreWarItem>();
        mCanShowPreWarItem = new List<ConfigItem>();

        for (int i = 0; i < ConfigItem.datas.Length; i++ )
        {
            ConfigItem cfgItem = ConfigItem.datas[i];
            if (cfgItem.ItemType == (int)PLAYER_ITEM_TYPE.PREWAR_ITEM)
            {
                mPreWarItemDataList.Add(cfgItem);
            }
        }       

        // The prefab is loaded once; exactly MAX_SHOW_ITEMS hidden children are created from it
        // and reused on every Open.
        PreWarItem item = Resources.Load<PreWarItem>("Prefabs/UI/PreWar/PreWarItem");
        for (int i = 0; i < MAX_SHOW_ITEMS; i++)
        {
            PreWarItem uiPreWarItem = NGUITools.AddChild(mGrid.gameObject, item.gameObject).GetComponent<PreWarItem>();
            mPreWarPrefabItems.Add(uiPreWarItem);
            NGUITools.SetActive(uiPreWarItem.gameObject, false);
        }


        // With a scale of 1 these multiplications leave the grid size and position unchanged.
        mGrid.cellHeight *= PRE_WAR_ITEM_SCALE;
        mGrid.cellWidth *= PRE_WAR_ITEM_SCALE;
        Vector3 localPos = mGrid.transform.localPosition;
        localPos.x = localPos.x * PRE_WAR_ITEM_SCALE;
        mGrid.transform.localPosition = localPos;
    }

    public void Open()
    {
        mCanShowPreWarItem.Clear();
        for (int i = 0; i < mPreWarItemDataList.Count; i++)
        {
            ConfigItem cfgItem = mPreWarItemDataList[i];
            mCanShowPreWarItem.Add(cfgItem);
        }

        // Example: with five candidates, three random entries are removed, and the two that remain
        // keep their table order.
        while (mCanShowPreWarItem.Count > MAX_SHOW_ITEMS)
        {
            int index = UnityEngine.Random.Range(0, mCanShowPreWarItem.Count);
            mCanShowPreWarItem.RemoveAt(index);
        }

        for (int i = 0; i < MAX_SHOW_ITEMS; i++)
        { 
            PreWarItem preWarItem = mPreWarPrefabItems[i];
            // With fewer candidates than widgets, the extra widgets are hidden, so an empty config
            // list leaves the panel blank and m_bOpend false.
            if (i < mCanShowPreWarItem.Count)
            {
                NGUITools.SetActive(preWarItem.gameObject, true);
                preWarItem.Init(mCanShowPreWarItem[i], true, PRE_WAR_ITEM_SCALE, PRE_WAR_ITEM_ALPHA);
                preWarItem.UpdateRestPropCount();
                m_bOpend = true;
            }
            else
            {
                NGUITools.SetActive(preWarItem.gameObject, false);
            }
        }

        mGrid.Reposition();
    }

    public void Close()
    {
        if (m_bOpend)
        {
            for (int i = 0; i < MAX_SHOW_ITEMS; i++)
            {
                PreWarItem preWarItem = mPreWarPrefabItems[i];
                NGUITools.SetActive(preWarItem.gameObject, false);
            }
            m_bOpend = false;
        }        
    }
}
