/*
 * One row of the score-section rules: the section name, its score range in units of ten thousand,
 * and the reward items from its ConfigReward entry laid out side by side.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ScoreRankRuleItem : MonoBehaviour, IUtilityItem
{
    [SerializeField]
    UILabel m_nameLabel;
    [SerializeField]
    UILabel m_sectionLabel;
    [SerializeField]
    UISprite m_evenBg;

    [SerializeField]
    GameObject m_awardItem;
    [SerializeField]
    UIGrid m_awardGrid;
    List<ScoreRankAwardItem> m_awardList = new List<ScoreRankAwardItem>();
    public void Setup<D>(D data)
    {
        gameObject.SetActive(true);
        var curData = data as EndlessRankConfig;
        if (curData != null)
        {
            m_nameLabel.text = curData.ListName;
            // RewardEndNum 0 marks an open-ended top section. Both bounds use integer division by
            // 10000, so 150000 shows as 15 and 25000 as 2.
            if(curData.RewardEndNum == 0)
            {
                m_sectionLabel.text = string.Format("{0}万分以上", curData.RewardStartNum / 10000);
            }
            else
            {
                m_sectionLabel.text = string.Format("{0}万～{1}万分", curData.RewardStartNum / 10000, curData.RewardEndNum / 10000);
            }
            var rewardConfig = ConfigReward.GetByKey(curData.RewardId);
            if (rewardConfig != null)
            {
                // GoodsId and GoodsNum are ';'-separated lists paired by position. For example,
                // ids "1;2" with counts "5;10" give items (1, 5) and (2, 10). The count list must
                // have at least as many entries as the id list.
                string[] goodIds = rewardConfig.GoodsId.Split(';');
                string[] goodNums = rewardConfig.GoodsNum.Split(';');
                int[] intGoodIdArr = Utils.ConvertStringArrayToIntArray(goodIds);
                int[] intGoodNumArr = Utils.ConvertStringArrayToIntArray(goodNums);
                List<GainItemData> itemList = new List<GainItemData>();
                for (int i = 0; i < intGoodIdArr.Length; i++)
                {
                    itemList.Add(new GainItemData(intGoodIdArr[i], intGoodNumArr[i]));
                }
                UIUpdateItemUtility.UpdateItem<GainItemData, ScoreRankAwardItem>(itemList, m_awardList, m_awardItem, m_awardGrid.transform, m_awardGrid);
                for (int i = 0; i < m_awardList.Count; i++)
                {
                    // Each award is placed 80 units left of the previous one, at x = 0, -80, -160,
                    // overriding the grid's positions.
                    m_awardList[i].transform.localPosition = new Vector3(i * -80, 0, 0);
                }
            }
        }
    }
    public void SetIndex(int index)
    {
        // Same striping as RankItem.SetIndex, except that m_evenBg is not null-checked here and so
        // must be assigned.
        bool isOdd = (index + 1) % 2 == 0;
        m_evenBg.gameObject.SetActive(isOdd);
    }
    public void CloseSelf()
    {
        gameObject.SetActive(false);
    }
}
