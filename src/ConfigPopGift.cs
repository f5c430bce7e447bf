using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Popup gift settings held as strings, with every loaded entry kept in one static list shared
/// program-wide.
/// </summary>
public class ConfigPopGift{
    public static List<ConfigPopGift> configPopGiftData = new List<ConfigPopGift>();
    public string BtnType { get; set; }
    public string CloseBtn { get; set; }
    public string TwoConfirm { get; set; }
    public string DayPopupNum { get; set; }
    public string BIsOpenHotSopts { get; set; }
}
