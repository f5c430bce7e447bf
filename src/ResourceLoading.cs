/// <summary>
/// 资源异步加载
/// </summary>
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class ResourceLoading : MonoBehaviour
{
    /// <summary>
    /// Also used as the initial capacity of _loadingList.
    /// </summary>
    const int Max = 5;                                      // 同时最大异步加载数

    /// <summary>
    /// AssetInfo is a struct, so any copy read from the queue or list is independent of the stored
    /// element.
    /// </summary>
    struct AssetInfo
    {
        public string path;                                 // 资源路径
        public Action<string, object, UnityEngine.Object> callback;   // 加载完成回调
        public object arg;                                  // 回调参数
        public ResourceRequest request;                     // 加载结果
    }

    private static ResourceLoading _instance;

    /// <summary>
    /// Holds requests that have not started yet. Load only enqueues here, and loads begin in
    /// LateUpdate.
    /// </summary>
    Queue<AssetInfo> _requestQueue              = new Queue<AssetInfo>();   // 请求任务队列
    List<AssetInfo> _loadingList                = new List<AssetInfo>(Max);   // 加载队列


    /// <summary>
    /// On first access it creates a GameObject kept across scene loads and adds this component to
    /// it.
    /// </summary>
    public static ResourceLoading Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject obj = new GameObject("ResourceLoading");
                DontDestroyOnLoad(obj);
                _instance = obj.AddComponent<ResourceLoading>();
            }
            return ResourceLoading._instance;
        }
    }


    /// <summary>
    /// Requests with a null callback are dropped without notice. Other requests start no earlier
    /// than the next LateUpdate.
    /// </summary>
    public void Load(string path, Action<string, object, UnityEngine.Object> callback, object arg)
    {
        if (callback == null)
        {
            return;
        }

        AssetInfo info = new AssetInfo();
        info.path       = path;
        info.callback   = callback;
        info.arg        = arg;
        _requestQueue.Enqueue(info);
    }

    /// <summary>
    /// Finished loads are delivered first to free slots, and then queued requests fill the freed
    /// slots. For example, with 5 loading, 3 queued and 1 finished, one queued request starts this
    /// frame.
    /// </summary>
    void LateUpdate()
    {
        int i = 0;
        // 处理加载队列
        for (; i < _loadingList.Count; ++i)
        {
            AssetInfo info = _loadingList[i];
            if (info.request.isDone)
            {
                // A Load called from inside this callback is queued and can start in the fill step
                // of this same LateUpdate.
                _loadingList[i].callback(_loadingList[i].path, _loadingList[i].arg, _loadingList[i].request.asset);
                _loadingList.RemoveAt(i);
                // Stepping back after RemoveAt keeps the element that shifted into index i from
                // being skipped.
                --i;
            }
        }

        // 填充加载任务, 发送异步请求
        while (_requestQueue.Count > 0 && _loadingList.Count < Max)
        {
            AssetInfo info = _requestQueue.Dequeue();
            info.request = Resources.LoadAsync(info.path);          // Resources.Load 偶现外网平台的 .pvr无法下载的情况
            // A null request is reported at once with a null asset and takes no loading slot.
            if (info.request == null)
            {
                info.callback(info.path, info.arg, null);
                continue;
            }

            // The local copy that now holds the request is what gets stored, because AssetInfo is
            // a value type.
            _loadingList.Add(info);
        }
    }
}
