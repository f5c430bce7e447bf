/*
 * Plain property bag for one gift entry, with no logic of its own; it holds only its
 * auto-properties for the IBaseDataObject contract.
 */
using UnityEngine;

public class ConfigGift : IBaseDataObject
{
    public string GiftId { get; set; }
    public string GiftName { get; set; }
    public string ProductId { get; set; }
    public string GiftMsg { get; set; }
    public string GiftIcon { get; set; }
    public string GiftCss { get; set; }
    public string HomeViewType { get; set; }
    public string GiftIconType { get; set; }
    public int breathe { get; set; }
    public int redTip { get; set; }
    public string LabelCss { get; set; }
    /// <summary>
    /// Stored as uint, so it can never hold a negative value.
    /// </summary>
    public uint limitTime { get; set; }
    public string GiftItemId { get; set; }
    public string GoodsId { get; set; }
    public int flashEffect { get; set; }
}
