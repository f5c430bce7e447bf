/*
 * Reward popup. Each OpenGainItemDialog overload converts its input into GainItemData and calls
 * the list overload. That overload opens the page, replaces scan-book entries with one entry per
 * handbook species they would unlock, shows at most four entries as GainItem rows and grants the
 * full list to the player. Granting happens at once or, when IsGetItemOnClose is set, in
 * OnClickCloseBtn, which also runs the close callback once. GainItem shows a handbook name and
 * icon for a scan-book entry, and an item icon, name and count for any other entry.
 */
using System.Collections.Generic;

using UnityEngine;


public class GainItem : MonoBehaviour, IUtilityItem
{

    public UILabel mName;
    public UILabel mNumgerLab;
    public UISprite mIconSpr;
    public UISprite mPokexIcon;

    #region Implement IUtilityItem
    /// <summary>
    /// For scan-book entries nNumber holds a handbook ID placed there by FilterPokexedItem, so it
    /// is looked up as a key and the count is fixed at 1.
    /// </summary>
    public void Setup<D>(D data)
    {
        GainItemData ginInfo = data as GainItemData;

        if (ginInfo.nItemId == (int)ItemIdEnum.Species_scan_book)
        {
            mIconSpr.enabled = false;
            mPokexIcon.enabled = true;
            mNumgerLab.text = "1";
            var item = ConfigElfhandbook.GetByKey(ginInfo.nNumber);
            mName.text = item.ElfhandbookName;
            mPokexIcon.spriteName = item.HandbookIcon;
        }
        else
        {
            mIconSpr.enabled = true;
            mPokexIcon.enabled = false;

            var item = ConfigItem.GetByKey(ginInfo.nItemId);

            // An unknown item id keeps whatever name the reused row showed before, but the count
            // and icon are still set.
            if (item != null)
            {
                mName.text = item.ItemName;
            }
            mNumgerLab.text =ginInfo.nNumber.ToString();
            AtlasManager.s_Instance.SetItemIconById(ginInfo.nItemId, mIconSpr);
        }

        this.gameObject.SetActive(true);
        
    }

    public void CloseSelf()
    {
        this.gameObject.SetActive(false);
    }

    #endregion
}


public class GainItemData
{
    public int nItemId;
    public int nNumber;

    public GainItemData(int itemId, int number)
    {
        nItemId = itemId;
        nNumber = number;
    }
}


public class GainItemDialog : BaseUI
{
    #region Fields
    public GameObject mSourceItemGo;
    public UIGrid mGrid;
    public List<GainItem> mItemList = new List<GainItem>();
    #endregion
    /// <summary>
    /// Flow reason handed to PlayerItemManager.AddItem for every granted item.
    /// </summary>
    FlowReason mReson;
    bool bContainMysteryCard;
    bool mIsGetItemOnClose;
    System.Action mCloseCallBack;

    /// <summary>
    /// The unfiltered list, kept so a grant deferred to close gives exactly what was passed in.
    /// </summary>
    List<GainItemData> mChacheData = new List<GainItemData>();


    #region Interface
    public override void UpdateUI()
    {

    }

    public UILabel _labelTag;
    public override void Open()
    {
        base.Open();
        // Resets the heading on every open; OpenGainItemDialogModityTag overwrites it afterwards.
        _labelTag.text = "恭喜获得物品";
    }

    public void OpenGainItemDialog(List<KeyValuePair<int, int>> realPrizes,
        FlowReason reason = FlowReason.UnKnow, bool IsGetItemOnClose = false, System.Action kCallback = null)
    {
        List<GainItemData> dataList = new List<GainItemData>();
        foreach (var each in realPrizes)
        {
            GainItemData oneData = new GainItemData(each.Key, each.Value);
            dataList.Add(oneData);
        }
        OpenGainItemDialog(dataList, reason, IsGetItemOnClose, kCallback);
    }

    public void OpenGainItemDialog(Dictionary<int, int> realPrizes,
        FlowReason reason = FlowReason.UnKnow, bool IsGetItemOnClose = false, System.Action kCallback = null)
    {
        List<GainItemData> dataList = new List<GainItemData>();
        foreach (var each in realPrizes)
        {
            GainItemData oneData = new GainItemData(each.Key, each.Value);
            dataList.Add(oneData);
        }
        OpenGainItemDialog(dataList, reason, IsGetItemOnClose, kCallback);
    }

    public void OpenGainItemDialog(int itemid, int num,
        FlowReason reason = FlowReason.UnKnow, bool IsGetItemOnClose = false, System.Action kCallback = null)
    {
        GainItemData itemData = new GainItemData(itemid, num);
        List<GainItemData> dataList = new List<GainItemData>();
        dataList.Add(itemData);
        OpenGainItemDialog(dataList, reason, IsGetItemOnClose, kCallback);
    }

    public void OpenGainItemDialog(List<GainItemData> dataList,
       FlowReason reason = FlowReason.UnKnow, bool IsGetItemOnClose = false, System.Action onClose = null)
    {
        // Fields are set before RealGetItem because it reads mReson and mCloseCallBack.
        Open();
        mCloseCallBack = onClose;
        mReson = reason;
        mChacheData = dataList;
        mIsGetItemOnClose = IsGetItemOnClose;

        var itemDataToDisplay = FilterPokexedItem(dataList);

        var showItemDataList = itemDataToDisplay;
        // Only the first four filtered entries get rows; the rest are still granted.
        if (itemDataToDisplay.Count > 4)
        {
            showItemDataList = itemDataToDisplay.GetRange(0, 4);
        }
        UIUpdateItemUtility.UpdateItem<GainItemData, GainItem>(showItemDataList,
            mItemList, mSourceItemGo, mGrid.transform, mGrid);

        if (!mIsGetItemOnClose)
        {
            // Grants the unfiltered list, so scan books are added as items rather than as the
            // handbook entries shown.
            RealGetItem(dataList);
        }
    }

    public void OpenGainItemDialogModityTag(string tagName,
        List<GainItemData> dataList,
       FlowReason reason = FlowReason.UnKnow, bool IsGetItemOnClose = false, System.Action onClose = null)
    {
        OpenGainItemDialog(dataList, reason, IsGetItemOnClose, onClose);
        _labelTag.text = tagName;
    }

    /// <summary>
    /// Sums all scan-book counts, then walks ConfigElfhandbook.datas in order and adds one display
    /// entry per species that is neither active nor full, until the sum is used up. Other entries
    /// keep their order ahead of these. Example: two entries of 1 scan book each give a sum of 2
    /// and the first two eligible species. If fewer species qualify, the extra books get no row.
    /// </summary>
    private List<GainItemData> FilterPokexedItem(List<GainItemData> dataList)
    {
        List<GainItemData> itemDatas = new List<GainItemData>();

        int _incNum = 0;
        for (int i = 0; i < dataList.Count; ++i)
        {
            if (dataList[i].nItemId == (int)ItemIdEnum.Species_scan_book)
            {
                _incNum += dataList[i].nNumber;
            }
            else
            {
                itemDatas.Add(dataList[i]);
            }
        }

        if (_incNum > 0)//加表书行
        {
            for (int j = 0; _incNum > 0 && j < ConfigElfhandbook.datas.Length; ++j)
            {
                if (_incNum > 0 && !PokedexMgr.IsActive(ConfigElfhandbook.datas[j].ElfhandbookID) && !PokedexMgr.IsFull(ConfigElfhandbook.datas[j].ElfhandbookID))
                {
                    itemDatas.Add(new GainItemData((int)ItemIdEnum.Species_scan_book, ConfigElfhandbook.datas[j].ElfhandbookID));
                    _incNum--;
                }
            }
        }

        return itemDatas;
    }

    void autoClose(List<GainItemData> dataList)
    {
        if (dataList != null && dataList.Count > 0)
        {
            int _itemId = dataList[0].nItemId;
            PLAYER_ITEM_TYPE _itemType = PlayerItemManager.GetItemType(_itemId);

            if (_itemType == PLAYER_ITEM_TYPE.PET)
            {
                OnClickCloseBtn();
            }
        }
    }

    /// <summary>
    /// Items are granted after the dialog is hidden, and the callback is cleared after it runs so a
    /// later close does not call it again.
    /// </summary>
    public void OnClickCloseBtn()
    {
        MoneyReviveUI.stopCountDown = false;
        this.gameObject.SetActive(false);
        UIMgr.MoveBehind(this);

        if (mIsGetItemOnClose)
        {
            RealGetItem(mChacheData);
        }

        if (mCloseCallBack != null)
        {
            mCloseCallBack();
            mCloseCallBack = null;
        }
    }

    /// <summary>
    /// Adds each entry with the stored flow reason, then saves once after all of them.
    /// </summary>
    private void RealGetItem(List<GainItemData> list)
    {
        for (int i = 0; i < list.Count; ++i)
        {
            PlayerItemManager.AddItem(list[i].nItemId, list[i].nNumber, mReson, this.bContainMysteryCard ? mCloseCallBack : null);
        }
        GDM.SaveGameData();
    }
    #endregion

    public override void OnEscape()
    {
        OnClickCloseBtn();
    }
}
