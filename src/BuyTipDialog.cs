/*
 * A purchase tip popup with no behaviour of its own: opening and closing are handled by BaseUI.
 */
using UnityEngine;

/// <summary>
/// 购买道具提示弹窗
/// </summary>
public class BuyTipDialog : BaseUI
{
    public override void Open()
    {
        base.Open();
    }

    public override void UpdateUI()
    {
    }

    public override void CloseAndNoOpenPreWind()
    {
        base.CloseAndNoOpenPreWind();
    }
}
