/*
 * Pops a gift offer at a place in the game (GameEnum.GiftPopPos). The offer is the first registered
 * gift (GiftPopConfMgr) whose HomeViewType names that place, that is not restricted and has not yet
 * popped its daily number of times (ConfigPopGift.DayPopupNum, counted in GDM.GiftLocalData); its
 * window is the UIPage named by the gift's GiftCss, shown with the gift and the caller's callbacks.
 * Returns whether a window opened, so that the caller can fall back to its own offer when none did.
 */
using System;

public class GiftUIMgr
{
    public static bool OpenGiftDialog(GameEnum.GiftPopPos pos, Action closeCallBack, Action<bool> buyCallBack = null)
    {
        string posKey = ((int)pos).ToString();
        int dayPopupMax = GetDayPopupMax();
        foreach (ConfigGift gift in GiftPopConfMgr.Instance.Gifts)
        {
            if (gift.HomeViewType != posKey)
            {
                continue;
            }

            int giftId;
            if (!int.TryParse(gift.GiftId, out giftId))
            {
                continue;
            }

            if (ShopMgr.ShopData.IsPurchaseRestricted(giftId, GameEnum.PrivilegeIDType.Gift))
            {
                continue;
            }

            int popTimes;
            GDM.GiftLocalData.m_arrGiftsPopTimes.TryGetValue(giftId, out popTimes);
            if (dayPopupMax > 0 && popTimes >= dayPopupMax)
            {
                continue;
            }

            if (!OpenGift(gift, closeCallBack, buyCallBack))
            {
                continue;
            }

            GDM.GiftLocalData.m_arrGiftsPopTimes[giftId] = popTimes + 1;
            GDM.GiftLocalData.Save();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Opens the window of the gift (the UIPage its GiftCss names) with the gift and the callbacks;
    /// false when the gift names no window.
    /// </summary>
    public static bool OpenGift(ConfigGift gift, Action closeCallBack, Action<bool> buyCallBack)
    {
        UIPage page;
        if (string.IsNullOrEmpty(gift.GiftCss) || !Enum.TryParse(gift.GiftCss, out page))
        {
            return false;
        }
        GiftDialog dialog = UIMgr.Get(page) as GiftDialog;
        if (dialog == null)
        {
            return false;
        }
        dialog.OpenGift(gift, closeCallBack, buyCallBack);
        return true;
    }

    /// <summary>
    /// The daily number of pops per gift; 0 means no limit.
    /// </summary>
    private static int GetDayPopupMax()
    {
        if (ConfigPopGift.configPopGiftData == null || ConfigPopGift.configPopGiftData.Count == 0)
        {
            return 0;
        }
        int max;
        int.TryParse(ConfigPopGift.configPopGiftData[0].DayPopupNum, out max);
        return max;
    }
}
