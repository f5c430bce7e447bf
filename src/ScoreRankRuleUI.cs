/*
 * Window listing the score sections from RankDataMgr.EndlessRankConfigList, one ScoreRankRuleItem
 * per section, with alternate rows striped.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScoreRankRuleUI : BaseUI
{
    [SerializeField]
    GameObject m_item;
    [SerializeField]
    UIGrid m_itemGrid;
    [SerializeField]
    GameObject m_closeBtn;

    List<ScoreRankRuleItem> m_itemList = new List<ScoreRankRuleItem>();

    void Awake()
    {
        UIEventListener.Get(m_closeBtn).onClick = CloseHandler;
    }

    public override void Open()
    {
        base.Open();
        // The rows are built once, on the first Open; later opens show the same rows even if the
        // config list has changed.
        if(m_itemList.Count == 0)
        {
            UIUpdateItemUtility.UpdateItem<EndlessRankConfig, ScoreRankRuleItem>(RankDataMgr.s_Instance.EndlessRankConfigList, 
                m_itemList, 
                m_item, 
                m_itemGrid.transform, 
                m_itemGrid);
            for (int i = 0; i < m_itemList.Count; i++)
            {
                m_itemList[i].SetIndex(i);
            }
        }
    }

    public override void UpdateUI()
    {
    }

    void CloseHandler(GameObject go)
    {
        CloseAndNoOpenPreWind();
    }
}
