/*
 * Serializable per-player item counts keyed by item id; Init resets the counts to zero for every
 * item in the ConfigItem table.
 */
using System;

[Serializable]
public class PlayerItemData
{
    public SerializableDictionary<int, int> m_itemNumber;

    public void Init()
    {
        m_itemNumber = new SerializableDictionary<int, int>();
        for (int i = 0; i < ConfigItem.datas.Length; i++)
        {
            ConfigItem data = ConfigItem.datas[i];
            m_itemNumber.Add(data.ItemId, 0);
        }
    }
}
