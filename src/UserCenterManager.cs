/*
 * Fetches from the server a list of other-game promotions (name, link, icon and background image
 * URLs), fills ListOtherGame and preloads the images. A changeTime stamp kept in GameData decides
 * whether cached images can be reused. LoadDateNew installs the instance and sends the request.
 * DelegateOtherGameData parses the reply, CheckChangeTime compares the stamps, and
 * LoadOtherGameTexture queues the image loads. IsOtherGameReady later confirms every image is
 * cached and marks the stamp ready; ChangeOtherGameIndex rotates which entry's icon is shown.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;


public class UserCenterManager : PreLoadBase
{
    private const string URL_Get_OtherGame = "otherGame/getothergameconfig";
    private const string CDN_IMAGE_PATH = "";

    public const int OTHERGAME_ICON_WIDTH = 78;
    public const int OTHERGAME_ICON_HEIGHT = 78;
    public const int OTHERGAME_TEXTURE_WIDTH = 1080;
    public const int OTHERGAME_TEXTURE_HEIGHT = 1920;
    
    static UserCenterManager m_instance;
    public List<OtherGameData> ListOtherGame = new List<OtherGameData>();
    int _currentOtherGameIndex = 0;     // 当前显示广告  ListOtherGame[_currentOtherGameIndex]
    #region API
    /// <summary>
    /// Logs an error when an instance already exists, but construction still goes ahead.
    /// </summary>
    public UserCenterManager()
    {
        if (m_instance != null)
        {
            Debug.LogError("Please Call instance to get UserCenterConfig");
        }
    }

    public static UserCenterManager Instance
    {
        get
        {
            // Created lazily here; LoadDateNew later replaces it with the preloaded object.
            if (m_instance == null)
            {
                m_instance = new UserCenterManager();
            }
            return m_instance;
        }
    }

    public int CurrentOtherGameIndex
    {
        get { return _currentOtherGameIndex; }
    }  
    #endregion

    public override void LoadDateNew()
    {
        m_instance = this;
        Init();
        base.LoadDateNew();
    }

    /// <summary>
    /// 根据设备分辨率设置
    /// </summary>
    /// <returns>The full size.</returns>
    public Vector2 GetFullSize()
    {
        // Keeps the 640x1136 design and grows one side to match the screen aspect; a 1536x2048
        // screen (0.75 > 0.563) gives width floor(1136*0.75) = 852, so (852, 1136).
        int w = Screen.width;
        int h = Screen.height;
        int designW = 640;
        int designH = 1136;

        float designAspect = (float)designW / designH;
        float realAspect = (float)w / h;
        if (designAspect < realAspect)
        {
            designW = Mathf.FloorToInt(designH * realAspect);
        }
        else if (designAspect > realAspect)
        {
            designH = Mathf.FloorToInt(designW / realAspect);
        }
        Vector2 size = new Vector2(designW, designH);
        return size;
    }

    public static void Clear()
    {
        // The next Instance access builds a fresh object.
        m_instance = null;
    }
    #region Network

    public void Init()
    {
        InitNetwork();
    }

    void InitNetwork()
    {
        System.Collections.Hashtable _ht = new System.Collections.Hashtable();
        Debug.LogError(" OtherGame  InitNetwork");
        // Sends an empty parameter table; the reply goes to DelegateOtherGameData.
        DatacontrollerMgr.shareInstance().PostMessage(URL_Get_OtherGame,
            new DelegatePesponse(DelegateOtherGameData), _ht, false, 12, false);
    }
    public bool HasOtherGameActivity()
    {
            return ListOtherGame != null && ListOtherGame.Count > 0 ;
       
    }
    public void DelegateOtherGameData(System.Collections.Hashtable ht)
    {
        if (ht == null)
        {
            Debug.LogError("DelegateOtherGameData : ht == null");
            return;
        }
        MessageBase msg = new MessageBase(ht);
        if (msg.error_code == "0")
        {
            JSONReader reader = new JSONReader();
            Hashtable dataNode = (Hashtable)ht["data"];
            if (dataNode == null)
            {
                return;
            }
            ArrayList infoList = (ArrayList)dataNode["info"];
            // The list is replaced only when info is non-empty and changeTime is present;
            // otherwise the previous entries stay.
            if (infoList != null && infoList.Count > 0)  // data is ok
            {
                if (dataNode["changeTime"] != null)		//OK
                {
                        ListOtherGame.Clear();
                        for (int i = 0; i < infoList.Count; i++)
                        {
                            OtherGameData info = new OtherGameData();
                            Hashtable temp = (Hashtable)infoList[i];
                            info.url = temp["url"].ToString();
                            // Entries store full URLs, because the image cache checks readiness by
                            // full URL.
                            info.background = GlobalConfig.SERVER_RESOURCE_URL + CDN_IMAGE_PATH + temp["background"].ToString();
                            info.icon = GlobalConfig.SERVER_RESOURCE_URL + CDN_IMAGE_PATH + temp["icon"].ToString();
                            info.name = temp["name"].ToString();
                            ListOtherGame.Add(info);
                        }
                }
            }
            // Runs even when info was empty, so it reloads whatever entries are already held, and
            // forces network loads when the stamp changed.
            if (dataNode["changeTime"] != null)
            {
                string changeTimeStr = dataNode["changeTime"].ToString();
                bool isShouldForceNet = (!CheckChangeTime(changeTimeStr));
                Debug.LogError("isForceNet = " +isShouldForceNet+ " ListOtherGame.count = " + ListOtherGame.Count);
                LoadOtherGameTexture(isShouldForceNet);
            }
        }
        else
        {
            Debug.LogError("Error getting config : otherGame/getothergameconfig with errorcode: " + msg.msg);
        }
    }

    bool CheckChangeTime(string changeTime)
    {
        GameData gd= GDM.GameData;
        string lastChamgeTime =  gd.OG_LastChange;
        // 如果有做缓存，那么使用原来的时间   
        bool haveReady = gd.OG_LastChange_Ready;
        // The cache is reused only if the last download finished (the ready flag) and the stamp is
        // unchanged.
        if (haveReady && lastChamgeTime.Equals(changeTime))
        {
            // 自己手机里做的时间戳也没变，就直接使用缓存里的图图片
           return  true;
        }
        // 缓存的图片时间戳变化，保存新的数据等所有图片准备好在更改本地时间戳
        gd.OG_LastChange = changeTime;
        // The flag is cleared and saved before loading, so an interrupted download is not taken as
        // complete next time; IsOtherGameReady sets it back.
        gd.OG_LastChange_Ready = false;
        gd.Save();
        return false;
    }
    // 游戏内调用 ，当图片已经全部加载成
    public bool IsOtherGameReady()
    {
        if (!HasOtherGameActivity())
        {
            return false;
        }
        // Every icon and background must be cached; one missing image returns false and leaves the
        // flag untouched.
        for (int i = 0; i < ListOtherGame.Count; i++)
        {
            if (!ImageCacheMgr.IsImageReadyFromFullURL(ListOtherGame[i].background)
                || !ImageCacheMgr.IsImageReadyFromFullURL(ListOtherGame[i].icon))
                return false;
        }
        GameData gd = GDM.GameData;
        // Saves only on the first change to ready, not on every call.
        if( !gd.OG_LastChange_Ready)
        {
            gd.OG_LastChange_Ready = true;
            gd.Save();
        }
        return true;
    }
    public void LoadOtherGameTexture(bool isForceNet = false)
    {
        if (ListOtherGame != null)
        {
            for (int i = 0; i < ListOtherGame.Count; i++ )
            {
                SingletonOnAwake<ImagePreLoader>.Instance.CheckImage(ListOtherGame[i].icon, null, OTHERGAME_ICON_WIDTH, OTHERGAME_ICON_HEIGHT,isForceNet);
                SingletonOnAwake<ImagePreLoader>.Instance.CheckImage(ListOtherGame[i].background, null, OTHERGAME_TEXTURE_WIDTH, OTHERGAME_TEXTURE_HEIGHT, isForceNet);
            }

        }
    }

    #endregion
    /// <summary>
    /// 该方法在进游戏时切换图片，在登陆界面里选   icon对应的图片
    /// </summary>
    public void ChangeOtherGameIndex()
    {
        if (ListOtherGame != null)
        {
            // Wraps to 0 past the end; an empty list also leaves the index at 0.
            _currentOtherGameIndex++;
            if (_currentOtherGameIndex >= ListOtherGame.Count)
            {
                _currentOtherGameIndex = 0;
            }
        }
    }
    public string GetOtherGameIcon()
    {
        // Requires ListOtherGame to hold an entry at the current index.
        return ListOtherGame[_currentOtherGameIndex].icon;
    }
}

/// <summary>
/// One promotion entry; icon and background hold full image URLs.
/// </summary>
public class OtherGameData
{
    public string icon;
    public string url;
    public string background;
    public string name;
}
