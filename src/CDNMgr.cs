using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Experimental.Networking;
public class CDNMgr : PreLoadBase
{
    public enum LoadState
    {
        State_None,
        State_Loading,
        State_Error,
        State_Complete,
    }
    public System.Action OnLoadSucess;
    public System.Action OnLoadFail;
    private Texture[] tx = null;
    private Dictionary<string, AssetBundle> CacheAssetBundle = new Dictionary<string, AssetBundle>();
    private Queue<DownloadStruct> NeedUpdateQueue = new Queue<DownloadStruct>();

    private static CDNMgr _instance = null;
    private static CDNData LocalCDNData;
    private LoadState CurrentLoadState = LoadState.State_None;
    private bool _isLoading = false;
    
    public static CDNMgr Instance
    {
        get
        {
            if(_instance == null)
            {
                _instance = GameObject.FindObjectOfType(typeof(CDNMgr)) as CDNMgr;
            }
            return _instance;
        }
    }
    void Start()
    {
    }

    public override IEnumerator LoadData()
    {
        LocalCDNData = SaveAble.Load(typeof(CDNData)) as CDNData;
        LocalCDNData = LocalCDNData != null ? LocalCDNData : new CDNData();
        if(LocalCDNData.IsNew())//如果本地没有数据,加载自带的Manifest,仅首次 或全新安装的时候会自动读取包内文件
        {
            yield return StartCoroutine(LoadLocalManifest());
        }
        if (GlobalConfig.IsUpdateCDN)
            yield return StartCoroutine(CheckUpdate());
        else
            LoadAllLocalData();
    }

    private IEnumerator CheckUpdate(float overTime_max = 10f)
    {
        float overtime = 0f;
        bool bOverTime = false;
        UnityWebRequest www = UnityWebRequest.GetAssetBundle(ManifestPath + ManifestName);
        www.Send();
        while (!www.isDone && string.IsNullOrEmpty(www.error))
        {
            overtime += Time.deltaTime;
            if (overtime > overTime_max)
            {
                bOverTime = true;
                break;
            }
            yield return null;
        }
        if (bOverTime || !string.IsNullOrEmpty(www.error))
        {
            GlobalConfig.MyDebugLog("[CDN] 更新Manifest 失败，使用本地Manifest error :," + www.error, Log_Type.Error);
        }
        else
        {
            AssetBundle ab = null;
            try
            {
                ab = ((DownloadHandlerAssetBundle)www.downloadHandler).assetBundle;
                if (ab != null)
                {
                    AssetBundleManifest abmanifest = (AssetBundleManifest)ab.LoadAsset("AssetBundleManifest");
                    if (abmanifest != null)
                    {
                        GlobalConfig.MyDebugLog("[CDN] 更新Manifest 成功", Log_Type.Error);
                        foreach (string assetBundleName in abmanifest.GetAllAssetBundles())
                        {
                            if (!string.IsNullOrEmpty(assetBundleName))
                            {
                                Hash128 hashcode = abmanifest.GetAssetBundleHash(assetBundleName);
                                LocalCDNData.SetHashCode(assetBundleName, hashcode.ToString());
                            }
                        }
                        LocalCDNData.Save();
                    }
                    else
                    {
                        GlobalConfig.MyDebugLog("[CDN] 更新Manifest 失败,LoadAsset AssetBundleManifest is null", Log_Type.Error);
                    }

                }
                else
                {
                    GlobalConfig.MyDebugLog("[CDN] 更新Manifest 失败,AssetBundle is null", Log_Type.Error);
                }
            }
            catch (Exception e)
            {
                Debug.LogError("严重bug,解析assetbundle时失败:" + e);
            }
            finally
            {
                if (ab != null)
                    ab.Unload(true);
            }
        }
        InitDownloadQueue();
        CurrentLoadState = LoadState.State_Loading;
        www.Dispose();
        yield return null;
    }
    private void Update()
    {
        if(CurrentLoadState == LoadState.State_Loading)
        {
            if (NeedUpdateQueue.Count > 0)
            {
                if(!_isLoading)
                {
                    _isLoading = true;
                    var item = NeedUpdateQueue.Peek();
                    StartCoroutine(DownloadData(item, OnDownload));
                }
            }
            else
            {
                CurrentLoadState = LoadState.State_Complete;
            }
        }
        else if(CurrentLoadState == LoadState.State_Complete)
        {
            CurrentLoadState = LoadState.State_None;
            OnLoadDataFinish();
        }
    }
    private void InitDownloadQueue()
    {
        GlobalConfig.MyDebugLog("开始初始化下载队列", Log_Type.Normal);
        
        NeedUpdateQueue.Clear();
        foreach (var item in LocalCDNData.HashCodeDictionary)
        {
            DownloadStruct data = new DownloadStruct();
            data.Key = item.Key;
            data.HashCode = item.Value;
            data.URL = this.ServerConfigFilePath + item.Key;
            NeedUpdateQueue.Enqueue(data);
        }
        GlobalConfig.MyDebugLog("[CDN] 初始化下载队列完成 ,count:" + NeedUpdateQueue.Count, Log_Type.Normal);
    }
    /// <summary>
    /// 下载AssetBunleFinish
    /// </summary>
    /// <param name="item"></param>
    private void OnDownload(DownloadStruct item)
    {
        if (item.AB != null)
        {
            GlobalConfig.MyDebugLog("[CDN] 下载AssetBundle成功 :" + item.Key, Log_Type.Normal);
            UpdateCacheAssetBundle(item.Key, item.AB);
        }
        else
        {
            GlobalConfig.MyDebugLog("[CDN] 下载AssetBundle失败,加载本地配置 :" + item.Key, Log_Type.Error);
            LoadLocalData(item.Key);
        }
        if (NeedUpdateQueue.Count > 0)
        {
            NeedUpdateQueue.Dequeue();
        }
        _isLoading = false;
    }
    /// <summary>
    /// Manifest Url
    /// </summary>
    private string ManifestPath
    {
        get
        {
            string path = string.Empty;
#if UNITY_IOS
         path = "http://ios.cdn.example/ios/";
#else
            string content = (!GlobalConfig.bReleaseVersion) ? "Test/" : GetVersionPath;
            path = "http://android.cdn.example/Android/" +  content;
#endif
            Debug.Log("++=====ManifestPath = " + path + "  version = "+ GetVersionPath);
            return path;
        }
    }
    /// <summary>
    /// 对应版本
    /// </summary>
    private string GetVersionPath
    {
        get
        {
            string versionPath = string.Empty;
            Version current = new Version(SkyNet.getVersion());
            Version min = new Version("1.3.5");
            if (current >= min)
            {
                versionPath = SkyNet.getVersion() + "/";
            }
            return versionPath;
        }
    }
    /// <summary>
    /// Manifest Name
    /// </summary>
    private string ManifestName
    { 
        get
        {
            string filename = string.Empty;
#if UNITY_IPHONE
        filename =   "ios";
#else
            filename = "AssetBundles";
#endif
            return filename;
        }
    }
    /// <summary>
    /// 获取本地Manifest路径
    /// </summary>
    private string LocalAssetBundlePath
    {
        get
        {

            string path = GetStreamingAssetsPath(true);
#if UNITY_IOS
        path += "iOS/AssetBundles";
#else
            path += "Android/AssetBundles";
#endif
            return path;
        }
    }

    /// <summary>
    /// 远程配置Url
    /// </summary>
    private string ServerConfigFilePath
    {
        get
        {
            string path = string.Empty;
#if UNITY_IOS
            path = "http://ios.cdn.example/ios/";
#else
            string content = (!GlobalConfig.bReleaseVersion) ? "Test/" : GetVersionPath;
            path = "http://android.cdn.example/Android/" + content;
#endif
          Debug.Log("++=====ServerConfigFilePath = " + path);
            return path;
        }
    }
    /// <summary>
    /// 获取Android包内前缀
    /// </summary>
    /// <param name="isLoadFromFile"></param>
    /// <returns></returns>
    private string GetStreamingAssetsPath(bool isLoadFromFile = false)
    {
        string path = string.Empty;
        if (isLoadFromFile)
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            path = Application.dataPath + "!assets/";
#else
            path = Application.streamingAssetsPath + "/";
#endif
        }
        else
        {
            path = "jar:file://" + Application.dataPath + "!/assets/";
        }
        return path;
    }

    /// <summary>
    /// 注册Configs数据
    /// </summary>
    /// <param name="textAssets"></param>
    private void RegData(TextAsset[] textAssets)
    {
        if (textAssets != null && textAssets.Length > 0)
        {
            Dictionary<string, byte[]> dataBytes = new Dictionary<string, byte[]>();
            
            foreach (var data in textAssets)
            {
                dataBytes.Add(data.name, data.bytes);
            }
            Setup<ConfigAd>(ref dataBytes, ref ConfigAd.map, ref ConfigAd.datas);
            Setup<ConfigDress>(ref dataBytes, ref ConfigDress.map, ref ConfigDress.datas);
            Setup<ConfigElfInitData>(ref dataBytes, ref ConfigElfInitData.map, ref ConfigElfInitData.datas);
            Setup<ConfigGuide>(ref dataBytes, ref ConfigGuide.map, ref ConfigGuide.datas);
            Setup<ConfigHomeItem>(ref dataBytes, ref ConfigHomeItem.map, ref ConfigHomeItem.datas);
            Setup<ConfigItem>(ref dataBytes, ref ConfigItem.map, ref ConfigItem.datas);
            Setup<ConfigNewGuideGroup>(ref dataBytes, ref ConfigNewGuideGroup.map, ref ConfigNewGuideGroup.datas);
            Setup<ConfigNewGuideStep>(ref dataBytes, ref ConfigNewGuideStep.map, ref ConfigNewGuideStep.datas);
            Setup<ConfigProductInfo>(ref dataBytes, ref ConfigProductInfo.map, ref ConfigProductInfo.datas);
            Setup<ConfigProp>(ref dataBytes, ref ConfigProp.map, ref ConfigProp.datas);
            Setup<ConfigReward>(ref dataBytes, ref ConfigReward.map, ref ConfigReward.datas);
            Setup<ConfigSignAward>(ref dataBytes, ref ConfigSignAward.map, ref ConfigSignAward.datas);
            Setup<ConfigTask>(ref dataBytes, ref ConfigTask.map, ref ConfigTask.datas);
            Setup<ConfigTips>(ref dataBytes, ref ConfigTips.map, ref ConfigTips.datas);
            Setup<ConfigUpLeveElfProperty>(ref dataBytes, ref ConfigUpLeveElfProperty.map, ref ConfigUpLeveElfProperty.datas);
            Setup<ConfigGiftBgName>(ref dataBytes, ref ConfigGiftBgName.map, ref ConfigGiftBgName.datas);
            Setup<ConfigPet>(ref dataBytes, ref ConfigPet.map, ref ConfigPet.datas);
            Setup<ConfigPetSkill>(ref dataBytes, ref ConfigPetSkill.map, ref ConfigPetSkill.datas);
            Setup<ConfigPetSkillData>(ref dataBytes, ref ConfigPetSkillData.map, ref ConfigPetSkillData.datas);
            Setup<ConfigNotification>(ref dataBytes, ref ConfigNotification.map, ref ConfigNotification.datas);
            Setup<ConfigGameConfig>(ref dataBytes, ref ConfigGameConfig.map, ref ConfigGameConfig.datas);
        }
        else
        {
            BuglyAgent.PrintLog(LogSeverity.LogError, "assetBundle中的TextAsset为空，检查打包配置文件");
            Debug.LogError("textAssets is null");
        }
    }
    /// <summary>
    /// CDN数据填充
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="dataBytes"></param>
    /// <param name="dic"></param>
    /// <param name="list"></param>
    public static void Setup<T>(ref Dictionary<string, byte[]> dataBytes, ref Dictionary<int, T> dic, ref T[] list)
    {
        string keyValue = typeof(T).Name;
        byte[] value = null;
        if(dataBytes.TryGetValue(keyValue,out value))
        {
            dataBytes.Remove(keyValue);
            Dictionary<int, T> newDic = SetupConfig<T>(value, keyValue);
            if (newDic == null)
            {
                GlobalConfig.MyDebugLog("[CDN] Setup failed, key :" + keyValue, Log_Type.Error);
                return;
            }
            dic = newDic;
            list = GenList<T>(dic).ToArray();
          
            GlobalConfig.MyDebugLog(string.Format("[CDN] Setup success, key : {0}", keyValue), Log_Type.Normal);
        }
        else
        {
            BuglyAgent.PrintLog(LogSeverity.LogError, "从assetBundle填充数据失败:" + keyValue);
            GlobalConfig.MyDebugLog("[CDN] dataBytes not contain key :" + keyValue,Log_Type.Error);
        }
    }

    private static Dictionary<int, T> SetupConfig<T>(byte[] bytes, string path)
    {
        Dictionary<int, T> mapConfig = null;
        try
        {
            mapConfig = DrarolixTools.DeserializeObject<Dictionary<int, T>>(bytes);
        }
        catch (Exception e)
        {
            Debug.LogError("SetupConfig Type:" + typeof(T).ToString() + "  e:" + e);
        }
        return mapConfig;
    }
    private static List<T> GenList<T>(Dictionary<int, T> dic)
    {
        List<int> keylist = new List<int>(dic.Keys);
        List<T> pictureFileList = new List<T>();
        foreach(int id in keylist)
        {
            pictureFileList.Add(dic[id]);
        }
        return pictureFileList;
    }

    public Texture GetTexture(string name, ResType type = ResType.Texture_gift)
    {
        if(type == ResType.Texture_gift)
        {
            if (tx != null && tx.Length > 0)
            {
                foreach (var item in tx)
                {
                    if (item.name == name)
                    {
                        return item;
                    }
                }
            }
        }
        return null;
    }

    public bool IsContain(string name, ResType type = ResType.Texture_gift)
    {
        if (type == ResType.Texture_gift)
        {
            if (tx != null && tx.Length > 0)
            {
                foreach (var item in tx)
                {
                    if (item.name == name)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public bool IsDone(ResType type = ResType.Texture_gift)
    {
        if (type == ResType.Texture_gift)
        {
            if (tx != null && tx.Length > 0)
            {
                return true;
            }
        }
        return false;
    }
    public void ClearAllAssetBundle()
    {
        if (CacheAssetBundle != null && CacheAssetBundle.Count > 0)
        {
            foreach (var item in CacheAssetBundle)
            {
                var ab = item.Value;
                if (ab != null)
                {
                    ab.Unload(true);
                    ab = null;
                }
            }
            CacheAssetBundle.Clear();
        }
    }
    private IEnumerator DownloadData(DownloadStruct downloadStruct,Action<DownloadStruct> onFinish,float overTime_max = 30f)
    {
        //非重点资源，定制较短超时时间
        if (downloadStruct.Key == "config")
            overTime_max = 15f;
        string configPath = downloadStruct.URL;
        Hash128 hashcode = Hash128.Parse(downloadStruct.HashCode);
        GlobalConfig.MyDebugLog(string.Format("[CDN] 开始下载AssetBundle : {0} , hashcode : {1}", configPath, hashcode.ToString()), Log_Type.Normal);
        float overtime = 0f;
        bool bOverTime = false;
        UnityWebRequest www = UnityWebRequest.GetAssetBundle(configPath,hashcode, 0);
        www.Send();
        while (!www.isDone && string.IsNullOrEmpty(www.error))
        {
            overtime += Time.deltaTime;
            if (overtime > overTime_max)
            {
                bOverTime = true;
                break;
            }
            yield return null;
        }
        if (bOverTime || www == null || !string.IsNullOrEmpty(www.error))
        {
            string msg = string.Format("[CDN] 下载失败 url: {0} , hash code : {1}", configPath, hashcode.ToString());
            GlobalConfig.MyDebugLog(msg, Log_Type.Error);
            BuglyAgent.PrintLog(LogSeverity.LogWarning, msg);
        }
        else
        {
            try
            {
                GlobalConfig.MyDebugLog("[CDN]读取CDN配置成功, 耗时:" + overtime, Log_Type.Normal);
                AssetBundle ab = ((DownloadHandlerAssetBundle)www.downloadHandler).assetBundle;
                if (ab != null)
                {
                    downloadStruct.AB = ab;
                }
                else
                {
                    GlobalConfig.MyDebugLog("[CDN] 下载的AssetBundle is null ,configPath :" + configPath, Log_Type.Error);
                }
            }
            catch (Exception e)
            {
                Debug.LogError("严重bug,解析assetbundle时失败:" + e);
            }

        }
        if (onFinish != null)
            onFinish.Invoke(downloadStruct);
        www.Dispose();
        yield return null;
    }

    private IEnumerator LoadLocalManifest()
    {
        AssetBundle manifest = null;
        try
        {
            string manifestkPath = System.IO.Path.Combine(LocalAssetBundlePath, ManifestName);
            manifest = AssetBundle.LoadFromFile(manifestkPath);
            if (manifest != null)
            {
                AssetBundleManifest abmanifest = (AssetBundleManifest)manifest.LoadAsset("AssetBundleManifest");
                if (abmanifest != null)
                {
                    GlobalConfig.MyDebugLog("[CDN] 开始读取 本地AssetBundleManifest", Log_Type.Normal);
                    foreach (string assetBundleName in abmanifest.GetAllAssetBundles())
                    {
                        if (!string.IsNullOrEmpty(assetBundleName))
                        {
                            Hash128 hashcode = abmanifest.GetAssetBundleHash(assetBundleName);
                            LocalCDNData.SetHashCode(assetBundleName, hashcode.ToString());
                        }
                    }
                }
            }
            else
            {
                Debug.LogError("本地manifest is null,manifestkPath:" + manifestkPath);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("致命bug,读取本地配置失败:" + e);
        }
        finally
        {
            if (manifest != null)
                manifest.Unload(true);
        }
        yield return null;
    }
    private void LoadAllLocalData()
    {
        GlobalConfig.MyDebugLog("[CDN] 开始加载所有本地数据 ", Log_Type.Normal);
        if (LocalCDNData == null)
        {
            GlobalConfig.MyDebugLog("[CDN] 致命bug， LocalCDNData is null", Log_Type.Error);
            return;
        }
        try
        {
            foreach (var item in LocalCDNData.HashCodeDictionary)
            {
                string localfilepath = System.IO.Path.Combine(LocalAssetBundlePath, item.Key);
                AssetBundle ab = AssetBundle.LoadFromFile(localfilepath);
                if (ab != null)
                {
                    UpdateCacheAssetBundle(ab.name, ab);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("致命bug,读取本地配置失败:" + e);
        }
        CurrentLoadState = LoadState.State_Complete;
    }
    private void LoadLocalData(string key)
    {
        try
        {
            string localfilepath = System.IO.Path.Combine(LocalAssetBundlePath, key);
            AssetBundle ab = AssetBundle.LoadFromFile(localfilepath);
            if (ab != null)
            {
                UpdateCacheAssetBundle(ab.name, ab);
            }
            else
            {
                GlobalConfig.MyDebugLog("[CDN] 加载本地数据失败 path:" + localfilepath, Log_Type.Error);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("致命bug,读取本地配置失败:" + e);
        }
    }

    private void OnLoadDataFinish()
    {
        string assetbundlename = "config";
        var ab = GetAssetBunbleByKey(assetbundlename);
        if (ab != null)
        {
            GlobalConfig.MyDebugLog("[CDN] 获取配置成功 " + assetbundlename, Log_Type.Normal);
            TextAsset[] textAssets = ab.LoadAllAssets<TextAsset>();
            RegData(textAssets);
            NotificationAssetMgr.Instance.CheckAsset(ConfigNotification.datas);
        }
        else
        {
            GlobalConfig.MyDebugLog("[CDN] 获取配置失败 " + assetbundlename, Log_Type.Error);
        }
        string assetbundle2 = "giftbg";
        AssetBundle ab2 = GetAssetBunbleByKey(assetbundle2);
        if (ab2 != null)
        {
            GlobalConfig.MyDebugLog("[CDN] 获取配置成功 " + assetbundle2, Log_Type.Normal);
            tx = ab2.LoadAllAssets<Texture>();
        }
        else
        {
            GlobalConfig.MyDebugLog("[CDN] 获取配置失败 " + assetbundle2, Log_Type.Error);
        }
        if (OnLoadSucess != null)
            OnLoadSucess();
    }

    private void UpdateCacheAssetBundle(string name,AssetBundle ab)
    {
        if (string.IsNullOrEmpty(name) || ab == null || CacheAssetBundle == null)
            return;
        if (CacheAssetBundle.ContainsKey(name))
        {
            AssetBundle cachedAB = null;
            if(CacheAssetBundle.TryGetValue(name,out cachedAB))
            {
                cachedAB.Unload(true);
            }
            CacheAssetBundle[name] = ab;
        }else
        {
            CacheAssetBundle.Add(name, ab);
        }
    }

    private AssetBundle GetAssetBunbleByKey(string name)
    {
        if (CacheAssetBundle == null || CacheAssetBundle.Count == 0)
            return null;
        AssetBundle ab = null;
        if(CacheAssetBundle.TryGetValue(name,out ab))
        {

        }
        return ab;
    }
}
