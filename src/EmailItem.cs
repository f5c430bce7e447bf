/*
 * Drives one row of the mail list. Setup fills the row from an EmailData and picks one of two
 * layouts: a prize layout with a grid of PrizeItem icons parsed from semicolon-separated strings,
 * or a notice layout (mail_type 2) that starts collapsed. Clicking the get button posts a receive
 * request through EmailNetwork, and a successful reply opens GainItemDialog and marks EmailUI
 * dirty. Clicking the check button toggles the notice open or shut; each toggle resizes the
 * background and asks EmailUI to shift rows by 200 so the list stays stacked. Expanding also
 * reports the notice as read until a reply says no more reports are needed.
 */
using UnityEngine;

public class EmailItem : MonoBehaviour, IUtilityItem
{
    /// <summary>
    /// Collapsed background height; expanded rows use 337.
    /// </summary>
    const int g_Normal_Background_Heigh = 137;
    /// <summary>
    /// Distance that rows are shifted when a notice expands or collapses; EmailUI.RefreshPosition
    /// uses the same 200 for prize mails.
    /// </summary>
    const int g_Adjust_Background_Height = 200;
    const int g_CheckButton_Y = -59;
     
    [SerializeField]
    UISprite             mBackground;
    [SerializeField]
    UILabel              mTitleLab;
    [SerializeField]
    UILabel              mContentLab;
    [SerializeField]
    UILabel              mNoticeContentLab;
    [SerializeField]
    UILabel              mLimitTimeLab;
    [SerializeField]
    GameObject           mGetBtn;
    [SerializeField]
    GameObject           mCheckBtn;
    [SerializeField]
    GameObject mUp;
    [SerializeField]
    GameObject mDomn;
    [SerializeField]
    GameObject mLine;
    [SerializeField]
    Transform            mRoot;
    [SerializeField]
    public UIGrid           mGrid;
    [SerializeField]
    GameObject              mSourceItemGo;
    
    /// <summary>
    /// Position in the mail list, passed to EmailUI.UpdateItemPosition as the first row to shift.
    /// </summary>
    int mItemIndex                  = -1;
    public int mMailId;
    /// <summary>
    /// True while the notice body is expanded; OnClickCheckBtn uses it to choose between expanding
    /// and collapsing.
    /// </summary>
    bool      bIsChecking           = false;
    /// <summary>
    /// Prize icons are built on the first Setup and rebuilt whenever the row is given a different
    /// mail.
    /// </summary>
    bool      hadInit               = false;
    /// <summary>
    /// Mail id the current prize icons were built for; Setup compares it so the icons are not
    /// rebuilt when the same mail is set up again.
    /// </summary>
    int       mPrizeMailId          = -1;
    /// <summary>
    /// Blocks a second receive request until OnNetComplete clears it.
    /// </summary>
    bool      IsGetting              = false;

    System.Collections.Generic.List<RecvEmailData>     allRecvData   = new System.Collections.Generic.List<RecvEmailData>();
    System.Collections.Generic.List<PrizeItem>         allPrizeItems = new System.Collections.Generic.List<PrizeItem>();

    /// <summary>
    /// Cleared by OnCkeckOnticeNetBack once a reply shows the read report is no longer needed, so
    /// later expansions skip the request.
    /// </summary>
    bool IsNeedSendCheckNoticeMessage = true;

    #region Interface
    /// <summary>
    /// EmailUI calls this for every row on each rebuild, so the prize branch rebuilds icons only
    /// when hadInit is false or the mail id changed. A data object that is not an EmailData becomes
    /// null, and the first field read then throws.
    /// </summary>
    public void Setup<D>(D data)
    {
        this.gameObject.SetActive(true);
        EmailData mData = data as EmailData;
        
        mItemIndex          = mData.index;
        mMailId         = mData.id;
        // mail_type 2 takes the collapsible notice layout with no prize grid; any other value
        // takes the prize layout.
        if (mData.mail_type == 2)
        {
            SetNoticeItemShape();
            mNoticeContentLab.text = mData.content;
            mGrid.gameObject.SetActive(false);
        }
        else
        {
            SetEmailItemShape();
            mContentLab.text = mData.content;
            mGrid.gameObject.SetActive(true);
            if (!hadInit || mPrizeMailId != mData.id)
            {
                // Old icons are closed before the lists are cleared so none stay visible under the
                // new mail's icons.
                for (int i = 0; i < allPrizeItems.Count; ++i)
                {
                    allPrizeItems[i].CloseSelf();
                }
                allPrizeItems.Clear();
                allRecvData.Clear();
                mPrizeMailId = mData.id;
                initRecvDatas(mData.prize_count, mData.prize_id);
                if (allRecvData != null && allRecvData.Count > 0)
                {
                    // Skipped when parsing produced nothing, which leaves the grid empty.
                    UIUpdateItemUtility.UpdateItem<RecvEmailData, PrizeItem>(allRecvData, allPrizeItems, mSourceItemGo, mGrid.transform, mGrid);
                }
                hadInit = true;
            }
        }

        mTitleLab.text      = mData.title;
        mLimitTimeLab.text  = getFormatTimeString(mData.leave_time);
    }

    /// <summary>
    /// Parses parallel semicolon-separated strings into one RecvEmailData per position. Example:
    /// counts "3;1" with ids "1001;2002" give 3 of item 1001 and 1 of item 2002. On a null input
    /// both lists stay as Setup cleared them; on a length mismatch both are replaced with empty
    /// lists. Each piece must parse as an int, or int.Parse throws.
    /// </summary>
    private void initRecvDatas(string strCount,string strId)
    {
        if (strCount == null || strId == null)
        {
            return;
        }

        allRecvData         = new System.Collections.Generic.List<RecvEmailData>();
        allPrizeItems       = new System.Collections.Generic.List<PrizeItem>();

        string[] allCount   = strCount.Split(';');
        string[] allId      = strId.Split(';');
        if (allCount.Length != allId.Length)
        {
            return;
        }

        for (int i=0;i < allCount.Length; ++i)
        {
            RecvEmailData oneRecvData   = new RecvEmailData();
            oneRecvData.prize_count     = int.Parse(allCount[i]);
            oneRecvData.prize_id        = int.Parse(allId[i]);
            allRecvData.Add(oneRecvData);
        }
    }
     
    private void SetEmailItemShape()
    {
        this.mLine.SetActive(false);
        this.mBackground.height                   = g_Normal_Background_Heigh;
        this.mNoticeContentLab.gameObject.SetActive(false);
        this.mContentLab.gameObject.SetActive(true);
        this.mCheckBtn.SetActive(false);
        this.mGetBtn.SetActive(true);
        this.mBackground.height = 337;
        this.mLine.SetActive(true);
        this.mNoticeContentLab.gameObject.SetActive(true);
    }

    /// <summary>
    /// Collapsed notice layout: down arrow shown, body hidden, and the check button shown instead
    /// of the get button. It also resets bIsChecking, which OnUnCkeck relies on.
    /// </summary>
    private void SetNoticeItemShape()
    {
        this.mUp.SetActive(false);
        this.mDomn.SetActive(true);
        this.mLine.SetActive(false);
        this.mBackground.height = g_Normal_Background_Heigh;
        this.mNoticeContentLab.gameObject.SetActive(false);
        this.mContentLab.gameObject.SetActive(false);
        this.mCheckBtn.SetActive(true);
        this.mGetBtn.SetActive(false);
        this.bIsChecking = false;
    }

    /// <summary>
    /// Splits seconds into whole days, hours and minutes and drops the leftover seconds. Example:
    /// 90061 gives day 1; the 3661 left gives hour 1; the 61 left gives minute 1, so the text reads
    /// 1天1小时1分.
    /// </summary>
    string getFormatTimeString(int secend)
    {
        int day = secend / 86400;
        int hour = (secend - (day * 86400)) / 3600;
        int minute = (secend - (day * 86400) - (hour * 3600)) / 60;

        return day + "天" + hour + "小时" + minute + "分";
    }

    public void OnClickGetBtn()
    {
        if (!IsGetting)
        {
            IsGetting = true;
            // The mail id goes to the server; OnNetComplete runs only on a successful reply.
            EmailNetwork.s_Instance.ReceiveOneEmail(this.mMailId, OnNetComplete);
        }
    }

    void OnNetComplete()
    {
        IsGetting = false;
        // Passing false grants the items as soon as the dialog opens rather than when it closes.
        UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(EmailDataMgr.s_Instance.EmailGainItems, FlowReason.EmailReceive, false, null);
        // SetDirty defers the list rebuild to EmailUI's next Update, and the call is skipped when
        // the mail page is closed.
        if (UIMgr.IsPageActive(UIPage.Email))
        {
            UIMgr.Get<EmailUI>(UIPage.Email).SetDirty();
        }
    }

    public void OnClickCheckBtn()
    {
        if (!bIsChecking)
        {
            OnCheckNotice();
        }
        else
        {
            OnUnCkeck();
        }
    }

    /// <summary>
    /// Expands the notice to 337 high and shifts rows from this index down by 200. The read report
    /// goes out on every expansion until a reply clears IsNeedSendCheckNoticeMessage.
    /// </summary>
    void OnCheckNotice()
    {
        if (IsNeedSendCheckNoticeMessage)
        {
            EmailNetwork.s_Instance.CheckOneNotice(this.mMailId, OnCkeckOnticeNetBack);
        }

        this.bIsChecking                           = true;
        this.mBackground.height                    = 337;
        this.mNoticeContentLab.gameObject.SetActive(true);
        this.mUp.SetActive(true);
        this.mDomn.SetActive(false);
        this.mLine.SetActive(true);
        EmailUI mEmailUI = UIMgr.Get(UIPage.Email) as EmailUI;
        mEmailUI.UpdateItemPosition(this.mItemIndex, g_Adjust_Background_Height);
    }

    void OnCkeckOnticeNetBack(int errorCode)
    {
        // Success or MessageEmailNotExistConfig stops further reports. EmailNetwork also sends
        // MessageEmailNotExistConfig when no reply arrives, so a lost reply stops them too. Any
        // other code means the report is sent again on the next expansion.
        IsNeedSendCheckNoticeMessage = !(errorCode == (int)MessageErrorCode.MessageEmailNotExistConfig || errorCode == (int)MessageErrorCode.MessageSuccess);
    }

    /// <summary>
    /// Restores the collapsed shape and shifts the same rows back up by 200, undoing OnCheckNotice.
    /// </summary>
    void OnUnCkeck()
    {
        this.bIsChecking = false;
        SetNoticeItemShape();
        EmailUI mEmailUI = UIMgr.Get(UIPage.Email) as EmailUI;
        mEmailUI.UpdateItemPosition(this.mItemIndex,-g_Adjust_Background_Height);
    }
    
    /// <summary>
    /// Destroys the whole row; EmailUI must also drop it from its item list, as RemoveEmailItem
    /// does.
    /// </summary>
    public void CloseSelf()
    {
        GameObject.Destroy(this.gameObject);
    }
    #endregion
    }
