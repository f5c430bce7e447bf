/*
 * Friend search panel. The typed ID goes to FriendSysNetwork.Search, and the reply shows either a
 * single result item or a tip chosen by error code. The add button sends an invite for the typed
 * ID. The stranger grid is filled from outside through setStrangerData. Open resets the view to an
 * empty input with only the stranger grid showing.
 */
using System.Collections.Generic;
using UnityEngine;
public class SearchFriendDialog : MonoBehaviour
{
    [SerializeField]
    private UIInput mInput;
    [SerializeField]
    private UILabel mTipsLabel;
    [SerializeField]
    private GameObject mResultRootGo;
    [SerializeField]
    private UIButton mAddButton;

    //搜索结果子项
    [SerializeField]
    private FriendItem mResultItem;

	[SerializeField]
    private GameObject mStrangerItemGo;
    [SerializeField]
    private UIGrid mStrangerGrid;

    private List<FriendData> dataList;

    private List<FriendItem> mStrangerItemList = new List<FriendItem>();

    public void Open() {
        // Clears the input and hides the tip and result, so each opening starts from the stranger
        // list.
        mInput.value = string.Empty;
        mTipsLabel.gameObject.SetActive(false);
        gameObject.SetActive(true);
        mResultRootGo.SetActive(false);
        mStrangerGrid.gameObject.SetActive(true);
    }

    public void Close() {
        gameObject.SetActive(false);
    }

    public void OnSubmit() {
        string friendId = mInput.value;
        var netMgr = FriendSysNetwork.Instance;
        netMgr.Search(friendId, (data, errorCode) => {
            // Both checks are needed because a missing reply also arrives with data set to null,
            // carrying code 10000.
            if (data != null && errorCode == 0)  {
                mStrangerGrid.gameObject.SetActive(false);
                mResultRootGo.SetActive(true);
                mResultItem.Setup(data);
                mTipsLabel.gameObject.SetActive(false);
            }
            else {
                mTipsLabel.gameObject.SetActive(true);
                mResultRootGo.SetActive(false);
                mStrangerGrid.gameObject.SetActive(false);
                // Each known server code gets its own tip, and 10000 stands for the null reply
                // that FriendSysNetwork reports.
                if (errorCode == 2002) {//已在好友列表中
                    mTipsLabel.text = "已在好友列表中";
                }
                else if (errorCode == 2003) {//好友到达上限
                    mTipsLabel.text = "好友到达上限";
                }

                else if (errorCode == 2004) {//已经邀请过该好友
                    mTipsLabel.text = "已经邀请过该好友";
                }
                else if (errorCode == 2005) {//对方好友已满
                    mTipsLabel.text = "对方好友已满";
                }
                else if (errorCode == 2020) {//好友不存在
                    mTipsLabel.text = "好友不存在";
                }
                else if (errorCode == 10000) {//网络错误
                    mTipsLabel.text = "网络错误";
                }
                else {
                    // Every other non-zero code, and a null result that comes with code 0, falls
                    // back to asking the user to check the ID.
                    mTipsLabel.text = "请确认好友ID是否输入正确";
                }
            }
        });
    }

    public void OnClickAdd() {
        var netMgr = FriendSysNetwork.Instance;
        // Invites whatever text is in the input now, not the displayed search result. The callback
        // runs even when the invite fails, so the friend UI refreshes and the dialog closes either
        // way.
        netMgr.Invite(mInput.value, () =>
        {
            UIMgr.Get<FriendUI>(UIPage.Friend).UpdateUI();
            Close();
        });
    }

    public void OnClickBack() {
        Close();
    }

    internal void setStrangerData(List<FriendData> list)
    {
        dataList = list;
        UIUpdateItemUtility.UpdateItem(dataList, mStrangerItemList, mStrangerItemGo, mStrangerGrid.transform, mStrangerGrid);
        for (int k = 0; k < mStrangerItemList.Count; k++)
        {
            FriendItem item = mStrangerItemList[k];
            // Alternates row backgrounds the same way InvitedDialog does: even indices pass true.
            if (k % 2 == 0)
            {
                item.setBgIsDouble(true);
            }
            else
            {
                item.setBgIsDouble(false);
            }
        }
    }

    internal void hideSeachResult()
    {
        // Hides only the result root; the stranger grid and tip label keep their current state.
        mResultRootGo.SetActive(false);
    }
}
