/*
 * Manages the player's identity on the game server: uid, nickname and login state. On preload it
 * requests the daily reset and, until a rename has succeeded, uploads the current nickname.
 * RegistUserInfo sends the device id and nickname and stores the uid that comes back. LoginUser
 * sets IsLogin and raises the success or failure action. Rename changes the nickname on the server
 * and keeps it locally only on success. The uid and nickname are cached both in fields and in
 * GameData, which is saved after each change.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;

public class UserInfoManager : PreLoadBase
{
    public static readonly string LOGLIN_USER_INFO = "user/login";
    private const string REGISTER_USER_INFO = "user/reg";
    private const string RENAME = "user/profile";
    private const string RESET = "common/reset";

    private static UserInfoManager _Instance;
    public static UserInfoManager s_Instance
    {
        get
        {
            if (_Instance == null)
            {
                // Found by scene search; null if no such component exists, and the search repeats
                // until one is found.
                _Instance = (UserInfoManager)GameObject.FindObjectOfType(typeof(UserInfoManager)) as UserInfoManager;
            }
            return _Instance;
        }
    }

    public string CurrentTimeStamp
    {
        get
        {
            // Unix time in seconds, with the double rounded to the nearest whole number by
            // Convert.
            return Convert.ToInt64(
                (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds)
                .ToString();
        }

    }

    public string DeviceId
    {
        get { return SystemInfo.deviceUniqueIdentifier; }
    }

    public string UserUID
    {
        set
        {
            // Empty values are ignored, so the uid cannot be cleared through this setter.
            if (!string.IsNullOrEmpty(value))
            {
                _uid = value;
                if (GDM.GameData != null)
                {
                    GDM.GameData._cache_uid = _uid;
                    GDM.GameData.Save();
                }
            }
        }
        get
        {
            // Falls back to the uid cached in GameData when the field is empty.
            if (string.IsNullOrEmpty(_uid) && GDM.GameData != null)
            {
                return GDM.GameData._cache_uid;
            }
            else
            {
                return _uid;
            }
        }
    }

    System.Action<int> mRenameCallBack;

    public override System.Collections.IEnumerator LoadData()
    {
        ResetTime();
        // bIsRename becomes true only after a successful Rename; until then each load uploads the
        // nickname.
        if (!GDM.GameData.bIsRename)
        {
            UploadingName();
        }

        return base.LoadData();
    }

    public override void LoadDateNew()
    {
        ResetTime();
        if (!GDM.GameData.bIsRename)
        {
            UploadingName();
        }
        base.LoadDateNew();
    }

    void LoadUID()
    {
        // GameData is reloaded before reading, and the slot used depends on whether the build
        // targets the release or the test server.
        SaveAble.Load(typeof(GameData));
        if (GlobalConfig.bReleaseVersion)
        {
            _uid = GDM.GameData._uid_4_official_server;
        }
        else
        {
            _uid = GDM.GameData._uid_4_test_server;
        }
    }

    void SaveUID(string uid)
    {
        if (GlobalConfig.bReleaseVersion)
        {
            GDM.GameData._uid_4_official_server = uid;
        }
        else
        {
            GDM.GameData._uid_4_test_server = uid;
        }

        GDM.GameData.Save();
    }

    string _uid;

    #region Nick Name

    public string NickName
    {
        get
        {


            // Lookup order is the field, then GameData reloaded from storage, then a newly
            // generated name.
            if (string.IsNullOrEmpty(_nickName))
            {
                SaveAble.Load(typeof(GameData));
                _nickName = GDM.GameData.NickName;
            }
            if (string.IsNullOrEmpty(_nickName))
            {
                // The generated name is a random configured name plus 0 to 9999; it is saved, so
                // later reads return the same name.
                _nickName = GetUserNameDataFromConfig() + UnityEngine.Random.Range(0, 10000);
                GDM.GameData.NickName = _nickName;
                GDM.GameData.Save();
            }
            return _nickName;
        }
    }
    string _replaceNickName;
    string _nickName;

    public string GetUserNameDataFromConfig()
    {

        Dictionary<int, ConfigUserNameData> arrUserNameCfg = ConfigUserNameData.map;
        // Draws keys 1 to Count inclusive, so the map must be keyed consecutively from 1.
        int index = UnityEngine.Random.Range(1, arrUserNameCfg.Count + 1);
        return arrUserNameCfg[index].name;
    }


    #endregion

    #region Regist && login

    public void FillUserId()
    {
        _uid = UserUID;
    }


    bool m_bRegistingUserInfo;

    public void RegistUserInfo()
    {
        // Blocks a second registration while one is in flight; the callback clears the flag.
        if (m_bRegistingUserInfo)
        {
            return;
        }

        Hashtable ht = new Hashtable();
        string strdeviceidtime;
        string deviceid = DeviceId;
        // The device id with the current timestamp appended.
        strdeviceidtime = deviceid + CurrentTimeStamp;
        string nickname = NickName;

        ht.Add("deviceid", deviceid);
        ht.Add("deviceidtime", strdeviceidtime);
        ht.Add("nickname", nickname);

        m_bRegistingUserInfo = true;
        DatacontrollerMgr.shareInstance().PostMessage(REGISTER_USER_INFO,
            new DelegatePesponse(RegistUserInfoBack),
            ht, false, 12, false);
    }
    public bool IsLogin = false;
    public void LoginUser()
    {
        Hashtable ht = new Hashtable();
        DatacontrollerMgr.shareInstance().PostMessage(LOGLIN_USER_INFO,
            new DelegatePesponse(LoginUserInfoBack),
            ht, false, 12, false);
    }
    public System.Action OnLoginSuccessGameServer;
    public System.Action OnLoginFailGameServer;
    private void LoginUserInfoBack(Hashtable ht)
    {
        if (ht == null)
        {
            GlobalConfig.MyDebugLog("no net work !!", Log_Type.Error);
            if (OnLoginFailGameServer != null)
            {
                OnLoginFailGameServer();
            }
            return;
        }
        int errorcode = int.Parse(ht["error_code"].ToString());
        if (errorcode == 0)
        {
            // Marks the login before raising the success action, so handlers see IsLogin already
            // true.
            IsLogin = true;
            CheckTime.updateTime();
            if (OnLoginSuccessGameServer != null)
            {
                OnLoginSuccessGameServer();
            }
        }
        else if (OnLoginFailGameServer != null)
        {
            OnLoginFailGameServer();
        }
    }

    private void RegistUserInfoBack(Hashtable ht)
    {
        // Cleared first, so a failed or unanswered registration can be retried.
        m_bRegistingUserInfo = false;
        if (ht == null)
        {
            GlobalConfig.MyDebugLog("no net work !!", Log_Type.Error);
            return;
        }
        int errorcode = int.Parse(ht["error_code"].ToString());
        if (errorcode == 0)
        {
            Hashtable Info = (Hashtable)ht["data"];
            _uid = Info["uid"].ToString();

            if (!string.IsNullOrEmpty(_uid))
            {
                // Stores the uid in the server-specific slot, and through the setter in the shared
                // cache slot too.
                SaveUID(_uid);
                UserUID = _uid;
            }
        }
    }


    #endregion

    public void Rename(string nickName, Action<int> act)
    {
        // Needs a successful LoginUser first; otherwise a dialog opens and act is never called.
        if (!IsLogin)
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("请连接网络！", "提示", "确定", null, DialogMood.Common);
            return;
        }
        // The requested name is held until the reply, and adopted only if the reply succeeds.
        _replaceNickName = nickName;
        mRenameCallBack = act;
        Hashtable ht = new Hashtable();

        string uid = UserUID;
        ht.Add("nickname", nickName);

        DatacontrollerMgr.shareInstance().PostMessage(RENAME,
            new DelegatePesponse(RenameNetBack),
            ht, false, 12, false);
    }


    void RenameNetBack(Hashtable ht)
    {
        if (ht == null)
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("请连接网络！", "提示", "确定", null, DialogMood.Common);

            return;
        }
        int errorcode = int.Parse(ht["error_code"].ToString());

        if (errorcode == 0)
        {
            _nickName = _replaceNickName;
            GDM.GameData.NickName = _replaceNickName;
            // Setting this stops LoadData and LoadDateNew from uploading the nickname again.
            GDM.GameData.bIsRename = true;
            GDM.GameData.Save();
        }
        else
        {
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("昵称不合法！", "提示", "确定", null, DialogMood.Common);
            GlobalConfig.MyDebugLog("Rename error , error code =  " + errorcode, Log_Type.Error);
        }
        // Gets the server error code, 0 on success; it is not called when the reply is null.
        if (mRenameCallBack != null)
        {
            mRenameCallBack(errorcode);
        }
    }


    /// <summary>
    /// 上传用户名
    /// </summary>
    public void UploadingName()
    {
        Hashtable ht = new Hashtable();

        ht.Add("nickname", NickName);

        // Uses the same endpoint as Rename, but the reply is ignored.
        DatacontrollerMgr.shareInstance().PostMessage(RENAME,
            new DelegatePesponse(UploadingNameCallBack),
            ht, false, 12, false);
    }

    private void UploadingNameCallBack(Hashtable ht)
    {

    }


    /// <summary>
    /// 请求跨天数据重置
    /// </summary>
    public void ResetTime()
    {
        Hashtable ht = new Hashtable();

        DatacontrollerMgr.shareInstance().PostMessage(RESET,
            new DelegatePesponse(ResetTimeCallBack),
            ht, false, 12, false);
    }

    private void ResetTimeCallBack(Hashtable ht)
    {

    }
}
