/*
 * The gift offers (ConfigGift) by gift id, as the server config registers them (AddGiftsConfig).
 * GetConfig loads the offers saved from the last server reply (ConfigGiftData) when none are
 * registered yet, so the gifts are known offline too.
 */
using System.Collections;
using System.Collections.Generic;

public class GiftPopConfMgr
{
    private static GiftPopConfMgr s_instance;

    public static GiftPopConfMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new GiftPopConfMgr();
            }
            return s_instance;
        }
    }

    private readonly Dictionary<string, ConfigGift> m_dicGifts = new Dictionary<string, ConfigGift>();

    public IEnumerable<ConfigGift> Gifts
    {
        get { return m_dicGifts.Values; }
    }

    /// <summary>
    /// Registers ConfigGift entries; a gift id seen again replaces the earlier entry.
    /// </summary>
    public void AddGiftsConfig(ArrayList gifts)
    {
        if (gifts == null)
        {
            return;
        }
        for (int i = 0; i < gifts.Count; i++)
        {
            ConfigGift gift = gifts[i] as ConfigGift;
            if (gift != null && !string.IsNullOrEmpty(gift.GiftId))
            {
                m_dicGifts[gift.GiftId] = gift;
            }
        }
    }

    public ConfigGift GetConfigGiftData(string giftId)
    {
        ConfigGift gift;
        if (giftId != null && m_dicGifts.TryGetValue(giftId, out gift))
        {
            return gift;
        }
        return null;
    }

    public void GetConfig()
    {
        if (m_dicGifts.Count > 0)
        {
            return;
        }
        ConfigGiftData saved = SaveAble.Load(typeof(ConfigGiftData)) as ConfigGiftData;
        if (saved != null && saved.dataList != null)
        {
            AddGiftsConfig(new ArrayList(saved.dataList));
        }
    }
}
