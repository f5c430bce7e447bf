/*
 * Drives the settings screen. Awake builds the currency top bar, wires the phone button and
 * subscribes to SDK redeem events. UpdateUI refreshes the toggles, account labels and rename state
 * from game data, and shows or hides the redeem-code and user-center entries from switch configs.
 * Renaming goes through RenameDialog or OnClickSureBtn, with server replies landing in OnNetBack
 * and NetCallBack. Redeem and restore results arrive later and are matched against
 * ConfigProductInfo.datas by product id before items are granted through PlayerItemManager, and
 * Close returns the player to the main page.
 */
using System;
using UnityEngine;

/// <summary>
/// 设置界面UI
/// </summary>
public class SettingUI : BaseUI
{
    /// <summary>
    /// These event ids are sent with the shop_func analytics flow when the gold or diamond counters
    /// in the top bar are clicked.
    /// </summary>
    private const String _dsBtnId4Gold = "34013";
    private const String _dsBtnId4Diamond = "34012";

    /// <summary>
    /// 重命名按钮
    /// </summary>
    [SerializeField]
    private UIButton mRenameBtn;

    [SerializeField]
    private CustomTroggle mGameMusicTog;

    /// <summary>
    /// 开关背景声声音的按钮
    /// </summary>
    [SerializeField]
    private CustomTroggle mBackgroundTog;

    //开关屏幕粒子特效开关
    [SerializeField]
    private CustomTroggle mWeatherFXTog;

    [SerializeField]
    private CustomTroggle mHQGraphicTog;

    /// <summary>
    /// 输入CD Key的面板
    /// </summary>
    [SerializeField]
    private CDKeyDialog mCDKeyPanel;

    /// <summary>
    /// 用户账号ID文本
    /// </summary>
    [SerializeField]
    private UILabel mAccountIdTxt;

    /// <summary>
    /// 版本号文本
    /// </summary>
    [SerializeField]
    private UILabel mVersionTxt;

    /// <summary>
    /// 昵称
    /// </summary>
    [SerializeField]
    private UILabel mNickNameLab;

    [SerializeField]
    private Transform mShopTopBarParent;

	/// <summary>
	/// 点击后恢复非消耗品商品的按钮
	/// </summary>
	[SerializeField]
	private GameObject mRestoreButton;
    //判定恢复按钮
    [SerializeField]
    private GameObject mRestoreButtonNew;

	/// <summary>
	/// IAP对接SDK中切换是否免费版本的按钮
	/// </summary>
	[SerializeField]
	private GameObject mFreeOrNotButton;

	/// <summary>
	/// 存储当前是否为免费版本的文本
	/// </summary>
	[SerializeField]
	private UILabel mFreeOrNotLabel;

    [SerializeField]
    private UIInput nickNameInputBox;

    [SerializeField]
    private UIInput cdInputBox;

    [SerializeField]
    private GameObject phoneLine;

    [SerializeField]
    private GameObject CDKey;

    [SerializeField]
    private GameObject userCenterBtn;
    private String ShopTopTabPrefabPath = "Prefabs/UI/Shop/ShopTopTab";

    /// <summary>
    /// This static flag is set to true when the rename dialog is opened from this screen; nothing
    /// here sets it back to false.
    /// </summary>
    public static bool isSetting = false;

    private bool addEventListener = false;
    /// <summary>
    /// 客服电话号
    /// </summary>
    private string phoneNum = @"400-0000-000";
    void Awake()
    {
        UIEventListener.Get(phoneLine).onClick += CallPhoneNum;
        // The top tab is created under mShopTopBarParent at the shared ShopTopUI.LocalPos. Its
        // return button is hidden, but its return event still routes to Close.
        GameObject go = NGUITools.AddChild(mShopTopBarParent.gameObject, Resources.Load(ShopTopTabPrefabPath, typeof(GameObject)) as GameObject);
        go.transform.localPosition = ShopTopUI.LocalPos;
        ShopTopUI shopTopUI = go.GetComponent<ShopTopUI>();
        if (shopTopUI)
        {
            shopTopUI.ShowReturnBtn(false);
            shopTopUI.InitReturnEvent(Close);
            shopTopUI.InitClickGoldEvent(CurrencyBarGold_Click);
            shopTopUI.InitDiamondEvent(CurrencyBarDiamond_Click);
        }
        // The restore and free-version buttons start hidden. mRestoreButtonNew is checked for
        // null, while the others are used without a check.
        NGUITools.SetActive(mRestoreButton, false);
        if(mRestoreButtonNew != null)
        {
            NGUITools.SetActive(mRestoreButtonNew, false);
        }
		NGUITools.SetActive(mFreeOrNotButton, false);
		UpdateFreeOrNotLabel();
        // Caps nickname input at 12 characters on the client side.
        nickNameInputBox.characterLimit = 12;

        // Redeem results arrive through static SDK events; subscriptions are added in Awake and
        // removed in OnDestroy.
        SkyNetSDKController.RedeemSuccessEvent += OnRedeemSuccess;
		SkyNetSDKController.RedeemFailedEvent += OnRedeemFail;
    }

    void OnDestroy()
    {
        // The SDK events are static, so without this removal they would keep calling into a
        // destroyed page.
        SkyNetSDKController.RedeemSuccessEvent -= OnRedeemSuccess;
        SkyNetSDKController.RedeemFailedEvent -= OnRedeemFail;
    }

    public void OnRedeemSuccess(String featureID)
    {
        GlobalConfig.MyDebugLog("OnRedeemSuccess,featureID: " + featureID, Log_Type.Error);
        // Grants the first configured product whose ProductId equals the redeemed feature id, then
        // stops. If none matches, the failure dialog is shown even though the SDK reported
        // success.
        foreach (ConfigProductInfo item in ConfigProductInfo.datas)
        {
            if (item.ProductId == featureID)
            {
                PlayerItemManager.AddItemsByProductInfo(item, FlowReason.CDKeyGainItem, true, null);
                return;
            }
        }

        UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("兑换失败", "提示", "确定", null, DialogMood.Common);
    }

    public void OnRedeemFail(String featureID)
    {
        GlobalConfig.MyDebugLog("OnRedeemFail,featureID: " + featureID, Log_Type.Error);
        UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("兑换失败", "提示", "确定", null, DialogMood.Common);
    }

    private void OnEnable()
    {
        // Each time the page is shown, the typed values are cleared and the labels are reset to
        // the stored nickname and a redeem-code hint.
        nickNameInputBox.label.text = GDM.GameData.NickName;
        cdInputBox.label.text = "请输入兑换码";
        nickNameInputBox.value = string.Empty;
        cdInputBox.value = string.Empty;
    }

	/// <summary>
	/// 更新免费或非免费版按钮显示的文本
	/// </summary>
	private void UpdateFreeOrNotLabel()
	{
		if (GlobalConfig.m_bFreeVersion)
		{
			mFreeOrNotLabel.text = "当前免费";
		}
		else
		{
			mFreeOrNotLabel.text = "当前非免费";
		}
	}

	public void OnClickRestoreBtn()
	{
        SkyNet.CheckPurchasedItems();
	}

	public void OnClickFreeOrNotButton()
	{
		// Flips a static flag on GlobalConfig, then refreshes the label so it matches.
		GlobalConfig.m_bFreeVersion = !GlobalConfig.m_bFreeVersion;
		UpdateFreeOrNotLabel();
	}

	public void OnRestoreFail()
	{
		UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("当前无可恢复购买内容!", "提示", "确定", null, DialogMood.Common);
	}

    public void OnRestoreSuccess(string[] products)
    {
        // A null or empty product list shows the nothing-to-restore message without touching the
        // inventory.
        if (products == null || products.Length <= 0)
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("没有需要恢复的物品", "提示", "确定", null, DialogMood.Common);
            return;
        }

        // Counts only products that resolve to a config entry and skips unknown codes. For
        // example, three codes where one has no config grant two item sets and report 2.
        int cnt = 0;
        for (int i = 0; i < products.Length; i++)
        {
            Debug.LogError("++=====OnRestoreSuccess  products[i] = " + products[i]);
            ConfigProductInfo restoreConfigProduct = GetConfigForCode(products[i]);
            if (restoreConfigProduct == null)
            {
                continue;
            }
            PlayerItemManager.AddItemsByProductInfo(restoreConfigProduct, FlowReason.RestoreBoughted, false, null);
            cnt++;
        }
        
            
        DialogPage dialogPage = UIMgr.Get<DialogPage>(UIPage.DialogPage);
        if (cnt > 0)
        {
            dialogPage.OpenOK(string.Format("成功恢复了{0}件物品", cnt.ToString()), "提示", "确定", null, DialogMood.Common);
        }
        else
        {
            dialogPage.OpenOK("没有需要恢复的物品", "提示", "确定", null, DialogMood.Common);
        }
    }

    /// <summary>
    /// Searches all product configs in order and returns the first match, or null when no ProductId
    /// equals code.
    /// </summary>
    public ConfigProductInfo GetConfigForCode(string code)
    {
        foreach(var item in ConfigProductInfo.datas)
        {
            if(item.ProductId == code)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Reads every displayed value from GDM.GameData, UserInfoManager and GlobalConfig, so it can
    /// be called again after any of them changes.
    /// </summary>
    public override void UpdateUI()
    {
        mGameMusicTog.IsOn = GDM.GameData.isOpenGameEffectsMusic;
		mBackgroundTog.IsOn = GDM.GameData.isOpenBackgroundMusic;
        mWeatherFXTog.IsOn = GDM.GameData.EnableWeatherFX;
        mHQGraphicTog.IsOn = GDM.GameData.EnableHQGraphic;

        mAccountIdTxt.text = UserInfoManager.s_Instance.UserUID;

        mVersionTxt.text = GlobalConfig.GetVersion ;
        mNickNameLab.text = UserInfoManager.s_Instance.NickName;
        UpdateRenameBtnUI();

        CheckIsAllowOpenCDKey();
        showUserCenterBtn();
    }

    private void UpdateRenameBtnUI()
    {
        // Once the player has renamed, the rename button is hidden and the input's collider is
        // disabled, so the field can no longer be focused.
        if (GDM.GameData.bIsRename)
        {
            mRenameBtn.gameObject.SetActive(false);
            nickNameInputBox.GetComponent<Collider>().enabled = false;
        }
        else
        {
            mRenameBtn.gameObject.SetActive(true);
        }
    }
    
    public void OnClickRename()
    {
        isSetting = true;
        RenameDialog renameDialog = UIMgr.Get<RenameDialog>(UIPage.RenameDialog);
        // NetCallBack is passed as the dialog's callback; it refreshes this page's rename button
        // and nickname label.
        renameDialog.Open(null, NetCallBack,nickNameInputBox.label.text);
    }

    private void IsNetEable(bool isOk)
    {
        if (isOk)
        {
	    OnClickSureBtn();
        }
    }

    public void OnClickSureBtn()
    {
        bool isChangeNickName = false;

        // Validation uses the label text, which OnEnable fills with the stored nickname. An empty
        // label shows a dialog and stops.
        if (String.IsNullOrEmpty(nickNameInputBox.label.text))
        {
            String tips = StringsUtils.GetString(StringID.TIPS);
            String sure = StringsUtils.GetString(StringID.SURE);
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK(StringsUtils.GetString(StringID.NICKNAMECANNOTBENULL), tips, sure, OnCommonDialogSure, DialogMood.Common);
            return;
        }
        else
        {
            // A server request is sent only when the text differs from the current nickname, so an
            // unchanged name does nothing.
            isChangeNickName = !nickNameInputBox.label.text.Equals(UserInfoManager.s_Instance.NickName);
            if (isChangeNickName)
            {
                UserInfoManager.s_Instance.Rename(nickNameInputBox.label.text, OnNetBack);
            }
        }
    }

    private void OnCommonDialogSure(bool b)
    {
        
    }

    void NetCallBack(string name)
    {
       
        UpdateRenameBtnUI();
        mNickNameLab.text = name;
    }

    /// <summary>
    /// Two error codes show their own dialogs and all other codes show nothing. In every case the
    /// label and button are then reset from the stored nickname.
    /// </summary>
    void OnNetBack(int errorCode)
    {
        String tips = StringsUtils.GetString(StringID.TIPS);
        String sure = StringsUtils.GetString(StringID.SURE);
        switch (errorCode)
        {
            case 11005:
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK(StringsUtils.GetString(StringID.NICKNAMETOOLONG), tips, sure, OnCommonDialogSure, DialogMood.Common); 
                break;
            case 11006:
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK(StringsUtils.GetString(StringID.DIRTYWORD), tips, sure, OnCommonDialogSure, DialogMood.Common); 
                break;
            default:
                break;
        }
        NetCallBack(GDM.GameData.NickName);
    }

    public void OnClickCDKeyBtn()
    {
        // An empty code shows a warning dialog instead of calling the SDK.
        if (String.IsNullOrEmpty(cdInputBox.value))
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("输入不能为空！", "提示", "确定", null, DialogMood.Common);
        }
        else
        {
            SkyNet.GetRedeemResult(cdInputBox.value);
        }
    }

    private void CurrencyBarGold_Click()
    {
        GarfieldDsTrack.CustomEventFlow("shop_func", _dsBtnId4Gold, string.Empty, string.Empty);
    }

    private void CurrencyBarDiamond_Click()
    {
        GarfieldDsTrack.CustomEventFlow("shop_func", _dsBtnId4Diamond, string.Empty, string.Empty);
    }

    public override void Open()
    {
        base.Open();
        GarfieldDsTrack.CustomEventFlow("setting_click", "open_dialog", string.Empty, String.Empty);
    }

    public override void Close()
    {
        base.Close();
        // Closing always reopens the main page, and OnEscape sends the back key through this same
        // path.
        UIMgr.Instance.MainPage.Open();
    }

    public override void OnEscape()
    {
        Close();
    }

    public override void OnApplicationPauseHandle(bool pause)
    {
        if (pause)
        {
            // Sends an analytics event when the app is paused; resuming sends nothing.
            GarfieldDsTrack.CustomEventFlow("setting_func", "36017", string.Empty, String.Empty);
        }
    }
    void CallPhoneNum(GameObject obj)
    {
        SkyNet.CallPhoneNum(phoneNum);
        GarfieldDsTrack.CustomEventFlow("setting_func", "Call_Phone", string.Empty, string.Empty);
    }
    /// <summary>
    /// 检测该服务器该渠道是否开放兑换码功能
    /// </summary>
    public void CheckIsAllowOpenCDKey()
    {
        // The redeem-code entry is visible by default. Each SwitchConfig entry with switchType 3
        // then sets it: status 0 hides it and any other status shows it, so the last matching
        // entry decides.
        CDKey.SetActive(true);
        for (int i = 0; i < SwitchConfig.datas.Count; i++)
        {
            if (SwitchConfig.datas[i].switchType == "3")
            {
                if (SwitchConfig.datas[i].status == "0")
                {
                    CDKey.SetActive(false);
                }
                else
                {
                    CDKey.SetActive(true);
                }
            }
        }
    }

    public void OnClickUserCenterBtn()
    {
        UIMgr.Get<UserCenterDialog>(UIPage.UserCenter).Open();
    }

    public void showUserCenterBtn()
    {
        // The user center button follows the Welfare public switch.
        if (PublicSwitch.Instance.IsSwitchOpen(SwitchType.Welfare))
        {
            userCenterBtn.SetActive(true);
        }
        else
        {
            userCenterBtn.SetActive(false);
        }
    }
}
