/*
 * Shows the pending friend invitations held in FriendDataManager as a grid of rows with
 * alternating backgrounds. Open activates the panel and rebuilds it; UpdateThisPanel can be called
 * again later to refresh the rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class InvitedDialog : MonoBehaviour
{
    [SerializeField]
    private GameObject mInvitedItemGo;
    [SerializeField]
    private UIGrid mGrid;

    private FriendDataManager dataMgr;
    private List<InvitedItem> mInvitedItems = new List<InvitedItem>();

    public void Open() {
        gameObject.SetActive(true);
        UpdateThisPanel();
    }

    public void UpdateThisPanel() {
        dataMgr = FriendDataManager.Instance;
        UIUpdateItemUtility.UpdateItem(dataMgr.InvitedDataList, mInvitedItems, mInvitedItemGo, mGrid.transform, mGrid);
        for (int k = 0; k < mInvitedItems.Count; k++) {
            InvitedItem item = mInvitedItems[k];
            // Even indices get setBgIsDouble(true): rows 0, 2 and 4 get one background and rows 1,
            // 3 and 5 the other.
            if (k%2 == 0) {
                item.setBgIsDouble(true);
            }
            else {
                item.setBgIsDouble(false);
            }
        }
    }

    public void OnClickClose() {
        transform.gameObject.SetActive(false);
    }
}
