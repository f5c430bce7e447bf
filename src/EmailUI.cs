/*
 * Mail list page. Opening it requests the mail list; the reply marks the page dirty, and the next
 * Update rebuilds the rows once from EmailDataMgr. The rebuild destroys rows for ids queued in
 * mRemoveEmailList, reuses remaining rows or instantiates new ones from mSourceItemGo, stacks them
 * 150 apart, then pushes rows under each prize mail down by 200 more. EmailItem calls
 * UpdateItemPosition directly to shift rows when a notice expands or collapses. Awake adds the
 * shop top bar and routes its close and currency clicks.
 */
using UnityEngine;

public class EmailUI : BaseUI
{
    private const string _dsBtnId4Gold = "34009";
    private const string _dsBtnId4Diamond = "34008";

    #region Fields
    [SerializeField]
    GameObject mTipsGo;
    [SerializeField]
    Transform mRoot;
    [SerializeField]
    public UIGrid mGrid;
    [SerializeField]
    GameObject mSourceItemGo;
    System.Collections.Generic.List<EmailItem> mItemList = new System.Collections.Generic.List<EmailItem>();
    [SerializeField]
    private UIScrollView _UIScrollView;
    /// <summary>
    /// False means the list must be rebuilt; it starts true, so nothing is built until a reply
    /// calls SetDirty.
    /// </summary>
    private bool _isUpdated = true;
    [SerializeField]
    private Transform mShopTopBarParent;
    private string ShopTopTabPrefabPath = "Prefabs/UI/Shop/ShopTopTab";
    #endregion

    #region Unity lifecycle
    private void Awake()
    {
        // Loads the top bar prefab from Resources each time the page awakes and parents it under
        // mShopTopBarParent.
        GameObject _shopTopTab =  NGUITools.AddChild(mShopTopBarParent.gameObject, Resources.Load(ShopTopTabPrefabPath, typeof(GameObject)) as GameObject);
        
        _shopTopTab.transform.localPosition = ShopTopUI.LocalPos;

        ShopTopUI _shopTopUI = _shopTopTab.GetComponent<ShopTopUI>();
        if (_shopTopUI)
        {
            _shopTopUI.ShowReturnBtn(false);
            _shopTopUI.InitReturnEvent(OnClickCloseBtn);
            _shopTopUI.InitClickGoldEvent(CurrencyBarGold_Click);
            _shopTopUI.InitDiamondEvent(CurrencyBarDiamond_Click);
        }
    }
    #endregion

    #region Override functions
    public override void Open()
    {
        base.Open();
        // SetDirty is the reply callback, so the rebuild happens on a later Update rather than
        // inside the network reply.
        EmailNetwork.s_Instance.RequestEmailList(SetDirty);
        GarfieldDsTrack.CustomEventFlow("mail_click", "50002", string.Empty, string.Empty);
    }

    // Update is called once per frame
    void Update()
    {
        // The flag is cleared before the rebuild, so one SetDirty yields one rebuild.
        if (!_isUpdated)
        {
            _isUpdated = true;
            UpdateEmailUI();
        }
    }

    public void SetDirty()
    {
        _isUpdated = false;
    }
    #endregion

    #region Public

    #region Interface

    public override void UpdateUI()
    {

    }

    void UpdateEmailUI()
    {
        var tmpEmailList = EmailDataMgr.s_Instance.EmailDataList;
        mTipsGo.SetActive(tmpEmailList.Count == 0);
        // Removals run before UpdateItem so that reused rows line up with the remaining data by
        // position.
        RemoveEmails(ref EmailDataMgr.s_Instance.mRemoveEmailList);
        UpdateItem<EmailData, EmailItem>(tmpEmailList, mItemList, mSourceItemGo, mRoot, mGrid);
        // Must follow UpdateItem, which resets each row it sets up to its base position; otherwise
        // the shifts would pile up across rebuilds.
        RefreshPosition();
    }

    /// <summary>
    /// Walks the queue from the end and removes each id as its row is destroyed, so the shared list
    /// is empty afterwards.
    /// </summary>
    private void RemoveEmails(ref System.Collections.Generic.List<int> removeEmailList)
    {
        if (removeEmailList == null || removeEmailList.Count == 0) return;
        for (int i = removeEmailList.Count - 1; i >= 0; i--)
        {
            int _mailId = removeEmailList[i];
            RemoveEmailItem(_mailId);
            removeEmailList.Remove(_mailId);
        }
    }

    /// <summary>
    /// Destroys only the first row with that mail id; later rows move down one index in mItemList.
    /// </summary>
    public void RemoveEmailItem(int itemid)
    {
        if (mItemList != null && mItemList.Count > 0)
        {
            for (int i = 0; i < mItemList.Count; ++i)
            {
                EmailItem tmpEmialItem = mItemList[i];
                if (tmpEmialItem.mMailId == itemid)
                {
                    tmpEmialItem.CloseSelf();
                    mItemList.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Gives prize mails their taller slot. Example: with prize mails at index 0 and 1, row 0 moves
    /// from 0 to -200, and row 1 moves from -150 to -550 because both shifts apply to it, which
    /// leaves 350 between them.
    /// </summary>
    void RefreshPosition()
    {
        var tmpEmailList = EmailDataMgr.s_Instance.EmailDataList;
        const int g_Adjust_Background_Height = 200;
        for (int i = 0; i < tmpEmailList.Count; ++i)
        {
            if (tmpEmailList[i].mail_type != 2)
            {
                UpdateItemPosition(tmpEmailList[i].index, g_Adjust_Background_Height);
            }
        }
    }

    /// <summary>
    /// Moves every row from startIndex to the end of mItemList down by amount; a negative amount
    /// moves them up. A startIndex at or past the count changes nothing.
    /// </summary>
    public void UpdateItemPosition(int startIndex, int amount)
    {
        int count = this.mItemList.Count;
        for (int i = startIndex; i < count; i++)
        {
            Vector3 localPos = this.mItemList[i].transform.localPosition;
            localPos.y = localPos.y - amount;
            this.mItemList[i].transform.localPosition = localPos;
        }
    }

    public void OnClickCloseBtn()
    {
        Close();
    }

    public override void OnEscape()
    {
        OnClickCloseBtn();
    }

    private void CurrencyBarGold_Click()
    {
        GarfieldDsTrack.CustomEventFlow("shop_func", _dsBtnId4Gold, string.Empty, string.Empty);
    }

    private void CurrencyBarDiamond_Click()
    {
        GarfieldDsTrack.CustomEventFlow("shop_func", _dsBtnId4Diamond, string.Empty, string.Empty);
    }
    #endregion

    #region GenerateItem(if in the EmailItem ,use UIUpdateItemUtility instead)
    /// <summary>
    /// Reuses row i if it exists and otherwise instantiates it, then sets it up from dataList[i]
    /// and places it at y = -150 * i. Rows past the data count are left as they are. With null or
    /// empty data, every row is closed instead.
    /// </summary>
    void UpdateItem<D, I>(System.Collections.Generic.List<D> dataList, System.Collections.Generic.List<I> itemList, GameObject souceGo, Transform root, UIGrid grid) where I : Component, IUtilityItem
    {
        if (dataList != null && dataList.Count > 0)
        {
            int counter = dataList.Count;
            int itemCount = itemList.Count;
            int index = 0;
            while (index < counter)
            {
                D dataTemp = dataList[index];
                I item = null;

                if (index < itemCount)
                {
                    item = itemList[index];
                }
                else
                {
                    item = GenerateItem<I>(souceGo, itemList, root);
                }
                if (item != null && dataTemp != null)
                {
                    item.Setup(dataTemp);
                }

                item.transform.localPosition = new Vector3(0, -index * 150, 0);
                ++index;
            }
        }
        else if (itemList != null)
        {
            for (int i = 0; i < itemList.Count; ++i)
            {
                I tempItem = itemList[i];
                tempItem.CloseSelf();
            }
        }
    }

    #endregion

    /// <summary>
    /// Sends a tracking event only when the app pauses, not when it resumes.
    /// </summary>
    public override void OnApplicationPauseHandle(bool pause)
    {
        if(pause)
        {
            GarfieldDsTrack.CustomEventFlow("mail_func", "36016", string.Empty, string.Empty);
        }
    }

    /// <summary>
    /// Clones the template under root with identity rotation and unit scale, appends the component
    /// to itemList and returns it. A null template or clone logs an error and returns null. If the
    /// clone has no T component, null is returned and nothing is added.
    /// </summary>
    T GenerateItem<T>(GameObject sourceItemGo, System.Collections.Generic.List<T> itemList, Transform root) where T : Component
    {
        if (sourceItemGo != null)
        {
            GameObject itemTemp = GameObject.Instantiate(sourceItemGo);
            if (itemTemp != null)
            {
                itemTemp.transform.parent = root;
                itemTemp.transform.localRotation = Quaternion.identity;
                itemTemp.transform.localScale = Vector3.one;

                T item = itemTemp.GetComponent<T>();
                itemTemp = null;
                if (item != null && itemList != null)
                {
                    itemList.Add(item);
                }
                return item;
            }
        }
        GlobalConfig.MyDebugLog("Generate Item Error !!", Log_Type.Error);
        return null;
    }
    #endregion
}
