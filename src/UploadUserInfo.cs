/*
 * Form that sends the player's name, phone and address to the server. Open pre-fills the labels
 * from values saved in GDM.GameData. The upload button checks name and address before posting. The
 * reply handler shows a dialog for each outcome, and only a success closes the form and saves the
 * submitted values for the next Open.
 */
using System;
using System.Collections;
using UnityEngine;

public class UploadUserInfo : BaseUI
{
    public GameObject closeBtn;
    public GameObject uploadBtn;
    /// <summary>
    /// This field hides the inherited Component.name, so inside this class name means the label.
    /// </summary>
    public UILabel name;
    public UILabel phone;
    public UILabel address;
    private string userMessageUploadUrl = "user/profile";

    private void Awake()
    {
        UIEventListener.Get(closeBtn).onClick += this.CloseUserMessageUI;
        UIEventListener.Get(uploadBtn).onClick += this.UploadUserMessage;
    }

    public override void UpdateUI()
    {
    }


    private void UploadUserMessage(GameObject go)
    {
        // The phone is sent without any check; only the name and address have to be nonempty and
        // free of their prompt text.
        if (!IsValidName(name.text))
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("请输入你的名字！", string.Empty, "确定", null, DialogMood.Common);
            return;
        }

        if (!IsValidAddress(address.text))
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("请输入你的地址！", string.Empty, "确定", null, DialogMood.Common);
            return;
        }

        Hashtable ht = new Hashtable();
        ht.Add("nickname", name.text);
        ht.Add("phone", phone.text);
        ht.Add("address", address.text);
        ht.Add("uid", UserInfoManager.s_Instance.UserUID);
        DatacontrollerMgr.shareInstance().PostMessage(this.userMessageUploadUrl, new DelegatePesponse(DelegateUserMessageData), ht, true);
    }

    private void DelegateUserMessageData(Hashtable ht)
    {
        if (ht == null)
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("请连接网络！", "提示", "确定", null, DialogMood.Common);
        }
        else
        {
            int resultCode = int.Parse(ht["error_code"].ToString());
            if (resultCode == 0)
            {
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("用户数据上传成功！", string.Empty, "确定", null, DialogMood.Common);
                // The submitted values are saved only on success, so a failed upload leaves the
                // earlier saved values in place.
                CloseUserMessageUI(null);
                GDM.GameData.m_strMailName = name.text;
                GDM.GameData.m_strMailPhone = phone.text;
                GDM.GameData.m_strMailAdress = address.text;
                GDM.SaveGameData();
            }
            //敏感字重新上传，数据无效重新上传，其它错误正常重发
            else if (resultCode == 10000)
            {
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("数据无效,请重新上传！", string.Empty, "确定", null, DialogMood.Common);
            }
            else if (resultCode == 11006)
            {
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("输入包含敏感字,请重新输入！", string.Empty, "确定", null, DialogMood.Common);
            }
            else
            {
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("上传失败，请稍后重试！", string.Empty, "确定", null, DialogMood.Common);
            }
        }
    }

    public void CloseUserMessageUI(GameObject go)
    {
        base.CloseAndNoOpenPreWind();
    }

    public override void Open()
    {
        base.Open();
        // A saved value replaces the label text only when it is nonempty, so a field with nothing
        // saved keeps whatever its label already held.
        if (!string.IsNullOrEmpty(GDM.GameData.m_strMailName))
        {
            name.text = GDM.GameData.m_strMailName;
        }
        if (!string.IsNullOrEmpty(GDM.GameData.m_strMailPhone))
        {
            phone.text = GDM.GameData.m_strMailPhone;
        }
        if (!string.IsNullOrEmpty(GDM.GameData.m_strMailAdress))
        {
            address.text = GDM.GameData.m_strMailAdress;
        }
    }

    bool IsValidName(string stringName)
    {
        bool isVadlied = true;
        // Text that is empty, or that still contains the name prompt string, is rejected.
        if (stringName.Length <= 0 || stringName.Contains("点击输入你的名字"))
        { isVadlied = false; }
        return isVadlied;
    }

    bool IsValidAddress(string stringAddress)
    {
        bool isVadlied = true;

        // Same rule as IsValidName, using the address prompt string.
        if (stringAddress.Length <= 0 || stringAddress.Contains("点击输入你的地址"))
        { isVadlied = false; }

        return isVadlied;
    }
    /// <summary>
    /// Escape closes the form the same way the close button does.
    /// </summary>
    public override void OnEscape()
    {
        CloseAndNoOpenPreWind();
    }
}
