/*
 * Base of the preload steps that the loading manager (PreLoadMgr) runs before the main page opens.
 * A step either issues its loads in LoadDateNew, counting them in _preloadCount and each finished
 * one in _doneCount, or, when it only has the older LoadData coroutine, runs that to its end.
 * m_dProgress (0 to 1) and m_strProgressingTips tell the loading screen how far it is.
 */
using System.Collections;
using System.IO;
using UnityEngine;

public class PreLoadBase : MonoBehaviour
{
    protected int _preloadCount = 0;
    protected int _doneCount = 0;
    public float m_dProgress = 0;
    public string m_strProgressingTips = string.Empty;

    /// <summary>
    /// True once every load that the step has counted has come back.
    /// </summary>
    public bool IsLoadDone
    {
        get { return _doneCount >= _preloadCount; }
    }

    //返回给加载管理器，子类实现自己的数据加载
    public virtual IEnumerator LoadData()
    {
        yield break;
    }

    public virtual void LoadDateNew()
    {
    }

    /// <summary>
    /// A file kept by this step under the persistent data folder.
    /// </summary>
    public string GetFullSaveFilePath(string fileName)
    {
        return Path.Combine(Application.persistentDataPath, fileName);
    }
}
