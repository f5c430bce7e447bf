/*
 * One player row of the friend pages (a friend, a stranger, the search result, or an invitation):
 * name, id and, where the row has them, best score, elf level and head picture. setBgIsDouble switches the background of the even rows.
 * The add button invites the player shown and then refreshes the friend page; on a friend's row the
 * gold button (shown while the friend has gold to take) takes it and the delete button ends the
 * friendship, each then asking for the friend list again.
 */
using UnityEngine;

public class FriendItem : MonoBehaviour, IUtilityItem
{
    /// <summary>
    /// Shown when a player has no usable head picture, as on the rank rows.
    /// </summary>
    const string DEFAULT_HEAD = "icon_tx_jiafei";

    [SerializeField]
    UILabel mNameLabel;
    [SerializeField]
    UILabel mIdLabel;
    [SerializeField]
    UILabel mScoreLabel;
    [SerializeField]
    UILabel mLevelLabel;
    [SerializeField]
    UISprite mHeadPic;
    [SerializeField]
    GameObject mDoubleBg;
    [SerializeField]
    GameObject mGetGoldBtn;

    protected FriendData mData;

    public void Setup<D>(D data)
    {
        mData = data as FriendData;
        gameObject.SetActive(true);
        if (mData == null)
        {
            return;
        }
        mNameLabel.text = mData.nickname;
        if (mIdLabel != null)
        {
            mIdLabel.text = mData.uid;
        }
        if (mScoreLabel != null)
        {
            mScoreLabel.text = mData.topScore.ToString();
        }
        if (mLevelLabel != null)
        {
            mLevelLabel.text = "Lv " + Mathf.Max(1, mData.role_level);
        }
        if (mHeadPic != null)
        {
            mHeadPic.spriteName = string.IsNullOrEmpty(mData.head) || mData.head == "0" ? DEFAULT_HEAD : mData.head;
        }
        if (mGetGoldBtn != null)
        {
            mGetGoldBtn.SetActive(mData.goldAwardNum > 0);
        }
    }

    public void setBgIsDouble(bool isDouble)
    {
        if (mDoubleBg != null)
        {
            mDoubleBg.SetActive(isDouble);
        }
    }

    public void OnClickAdd()
    {
        if (mData == null)
        {
            return;
        }
        FriendSysNetwork.Instance.Invite(mData.uid, () =>
        {
            if (UIMgr.IsPageActive(UIPage.Friend))
            {
                UIMgr.Get<FriendUI>(UIPage.Friend).UpdateUI();
            }
        });
    }

    public void OnClickGetGold()
    {
        if (mData == null)
        {
            return;
        }
        FriendSysNetwork.Instance.GetGold(mData.uid, () =>
        {
            GDM.SaveGameData();
            RefreshFriendPage();
        });
    }

    public void OnClickDelete()
    {
        if (mData == null)
        {
            return;
        }
        FriendSysNetwork.Instance.DeleteFriend(mData.uid, RefreshFriendPage);
    }

    void RefreshFriendPage()
    {
        FriendSysNetwork.Instance.RequestFriendList(() =>
        {
            if (UIMgr.IsPageActive(UIPage.Friend))
            {
                UIMgr.Get<FriendUI>(UIPage.Friend).UpdateUI();
            }
        });
    }

    public void CloseSelf()
    {
        gameObject.SetActive(false);
    }
}
