/*
 * The preload step for the road: loads every RoadData prefab under Resources/Prefabs/RoadData
 * (the road datas RoadPackage chooses from) and keeps them by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RoadPreLoader : PreLoadBase
{
    public const string g_RoadDataPath = "Prefabs/RoadData";
    private const string RESOURCES_FOLDER = "Resources/";
    private const string PREFAB_EXTENSION = ".prefab";

    private static RoadPreLoader instance;
    private Dictionary<string, RoadData> m_dicRoadDatas = new Dictionary<string, RoadData>();
    private List<RoadData> m_arrRoadDatas = new List<RoadData>();

    public static RoadPreLoader Instance
    {
        get { return instance; }
    }

    public List<RoadData> AllRoadDatas
    {
        get { return m_arrRoadDatas; }
    }

    void Awake()
    {
        instance = this;
    }

    public override IEnumerator LoadData()
    {
        LoadDateNew();
        yield return null;
    }

    public override void LoadDateNew()
    {
        instance = this;
        m_strProgressingTips = "正在加载赛道";
        m_dicRoadDatas.Clear();
        m_arrRoadDatas.Clear();
        RoadData[] arrRoadDatas = Resources.LoadAll<RoadData>(g_RoadDataPath);
        for (int i = 0; i < arrRoadDatas.Length; i++)
        {
            RoadData kData = arrRoadDatas[i];
            if (kData != null && !m_dicRoadDatas.ContainsKey(kData.name))
            {
                m_dicRoadDatas.Add(kData.name, kData);
                m_arrRoadDatas.Add(kData);
            }
        }
        m_dProgress = 1;
        base.LoadDateNew();
    }

    public RoadData GetRoadDataByName(string strName)
    {
        RoadData kData = null;
        if (!string.IsNullOrEmpty(strName))
        {
            m_dicRoadDatas.TryGetValue(strName, out kData);
        }
        return kData;
    }

    /// <summary>
    /// The Resources path of a module as road data writes it: an editor asset path
    /// (".../Resources/Prefabs/X.prefab") becomes "Prefabs/X"; a Resources path stays as it is.
    /// </summary>
    public string FilterGenerateItemPath(string strModule)
    {
        if (string.IsNullOrEmpty(strModule))
        {
            return strModule;
        }
        string strPath = strModule.Trim().Replace('\\', '/');
        int iResources = strPath.LastIndexOf(RESOURCES_FOLDER);
        if (iResources >= 0)
        {
            strPath = strPath.Substring(iResources + RESOURCES_FOLDER.Length);
        }
        if (strPath.EndsWith(PREFAB_EXTENSION))
        {
            strPath = strPath.Substring(0, strPath.Length - PREFAB_EXTENSION.Length);
        }
        return strPath;
    }
}
