/*
 * Per-day record of the gift pop-ups (GDM.GiftLocalData): how many times each gift has popped
 * up today, by gift id. EmailNetwork clears it when the server day changes.
 */
using System;

[Serializable]
public class GiftLocalData : SaveAble
{
    public SerializableDictionary<int, int> m_arrGiftsPopTimes = new SerializableDictionary<int, int>();

    public void ClearGiftsPopTimes()
    {
        m_arrGiftsPopTimes.Clear();
    }
}
