/*
 * Panel that opens showing a gold count passed in by the caller.
 */
using UnityEngine;

public class ViewTipsPanel : BaseUI
{
    public UILabel _goldCount;
    public override void UpdateUI()
    {

    }

    public void OpenTips(int count)
    {
        base.Open();
        _goldCount.text = count.ToString();
    }

    public void OnClickClose()
    {
        this.Close();
    }
}
