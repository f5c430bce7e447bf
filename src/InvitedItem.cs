/*
 * One row of the invitations the player has received: a player row (the inviter's name and id)
 * with accept and ignore buttons. Either answer goes to the server, then the friend list is asked
 * for again and the friend page and the invitation list are redrawn from it.
 */
using UnityEngine;

public class InvitedItem : FriendItem
{
    public void OnClickAccept()
    {
        if (mData != null)
        {
            FriendSysNetwork.Instance.AcceptInvited(mData.uid, Refresh);
        }
    }

    public void OnClickIgnore()
    {
        if (mData != null)
        {
            FriendSysNetwork.Instance.IgnoreInvite(mData.uid, Refresh);
        }
    }

    void Refresh()
    {
        InvitedDialog dialog = GetComponentInParent<InvitedDialog>();
        FriendSysNetwork.Instance.RequestFriendList(() =>
        {
            if (dialog != null && dialog.gameObject.activeInHierarchy)
            {
                dialog.UpdateThisPanel();
            }
            if (UIMgr.IsPageActive(UIPage.Friend))
            {
                UIMgr.Get<FriendUI>(UIPage.Friend).UpdateUI();
            }
        });
    }
}
