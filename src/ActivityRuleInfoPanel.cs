/*
 * The league's help window: a text panel showing the rules the server sent with the league.
 */
using UnityEngine;

public class ActivityRuleInfoPanel : BaseUI
{
    [SerializeField]
    UILabel mContentLabel;
    [SerializeField]
    UIScrollView mScrollView;

    public void SetUpContent(string content)
    {
        mContentLabel.text = content ?? string.Empty;
        if (mScrollView != null)
        {
            mScrollView.ResetPosition();
        }
    }

    public void OnClickCloseBtn()
    {
        Close();
    }
}
