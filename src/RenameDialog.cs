/*
 * The nickname dialog. Open(onCancel, onRenamed, currentName) shows the current name in the input;
 * confirming sends a different, non-empty name to the server through UserInfoManager.Rename, and
 * on success the dialog closes and onRenamed gets the new name (UserInfoManager has already saved
 * it). A failed rename keeps the dialog open (UserInfoManager shows why). Cancel closes and calls
 * onCancel.
 */
using System;
using UnityEngine;

public class RenameDialog : BaseUI
{
    /// <summary>
    /// Same limit as the nickname input of the settings page.
    /// </summary>
    const int NICKNAME_LIMIT = 12;

    [SerializeField]
    UIInput mNameInput;

    Action mOnCancel;
    Action<string> mOnRenamed;
    string mCurrentName = string.Empty;

    public void Open(Action onCancel, Action<string> onRenamed, string currentName)
    {
        mOnCancel = onCancel;
        mOnRenamed = onRenamed;
        mCurrentName = currentName ?? string.Empty;
        mNameInput.characterLimit = NICKNAME_LIMIT;
        mNameInput.value = mCurrentName;
        Open();
    }

    public void OnClickSure()
    {
        string name = mNameInput.value == null ? string.Empty : mNameInput.value.Trim();
        if (string.IsNullOrEmpty(name))
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK(StringsUtils.GetString(StringID.NICKNAMECANNOTBENULL),
                StringsUtils.GetString(StringID.TIPS), StringsUtils.GetString(StringID.SURE), null, DialogMood.Common);
            return;
        }
        if (name == mCurrentName)
        {
            Close();
            return;
        }
        UserInfoManager.s_Instance.Rename(name, errorCode =>
        {
            if (errorCode != 0)
            {
                return;
            }
            Close();
            if (mOnRenamed != null)
            {
                mOnRenamed(name);
            }
        });
    }

    public void OnSubmit()
    {
        OnClickSure();
    }

    public void OnClickCancel()
    {
        Close();
        if (mOnCancel != null)
        {
            mOnCancel();
        }
    }

    public override void OnEscape()
    {
        OnClickCancel();
    }
}
