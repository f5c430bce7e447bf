/*
 * Fetches images by URL, with a local cache in front and a single download coroutine behind it.
 * CheckImage answers from ImageCacheMgr when it can; otherwise it queues the callback under the
 * URL, and CheckStartLoad starts DownLoadImages if none is running. Each pass takes one queued
 * URL. A good download is saved to the cache and its callbacks get the texture, while the fourth
 * failure in a row for the same URL calls back with null and drops it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public class ImagePreLoader : SingletonOnAwake<ImagePreLoader>
{
    private Dictionary<string, Action<string,Texture2D>> m_dicImageLoader;
    /// <summary>
    /// Holds the running download coroutine, or null when idle, so CheckStartLoad never starts a
    /// second one.
    /// </summary>
    private IEnumerator m_kDownLoadThread;
    private string m_strCurrentURL = string.Empty;
    /// <summary>
    /// Counts repeat attempts at m_strCurrentURL. It is 0 on the first try and 3 on the fourth,
    /// which is the try where the URL is given up.
    /// </summary>
    private int m_iCurrentURLAddiveFailCount = 0;
    public override void Awake()
    {
        base.Awake();
        m_dicImageLoader = new Dictionary<string, Action<string,Texture2D>>();
    }

    public void CheckImage(string url, Action<string,Texture2D> callBack, int width, int height, bool bForceUseNetImage= false)
    {
        Texture2D texture = ImageCacheMgr.getImageFromLocal(url, width,height);
        if (bForceUseNetImage || texture == null)
        {

            if (m_dicImageLoader.ContainsKey(url))
            {
                Debug.LogError("已经在加载url：" + url + "的图片..");
                // A repeat request adds its callback to the delegate, so one download answers
                // every caller.
                m_dicImageLoader[url] += callBack;
            }
            else
            {
                m_dicImageLoader.Add(url, callBack);
            }

            CheckStartLoad();
        }
        else
        {
            if(callBack!=null)
            callBack(url,texture);
        }
    }

    public void CheckStartLoad()
    {
        if(m_kDownLoadThread== null && m_dicImageLoader.Count > 0)
        {
            m_kDownLoadThread = DownLoadImages();
            StartCoroutine(m_kDownLoadThread);
        }
    }

    IEnumerator DownLoadImages()
    {
        while (m_dicImageLoader.Count >0)
        {
            string url = m_dicImageLoader.Keys.First();

            if(m_strCurrentURL.Equals(url))
            {
                m_iCurrentURLAddiveFailCount += 1;
            }
            else
            {
                m_strCurrentURL = url;
                m_iCurrentURLAddiveFailCount = 0;
            }


            WWW www = new WWW(url);
            while (!www.isDone)
            {
                yield return null;
            }

            if (string.IsNullOrEmpty(www.error))
            {
                ImageCacheMgr.saveImageToLocal(www.texture,url);
                if (m_dicImageLoader.ContainsKey(url))
                {
                    Action<string,Texture2D> callBack = m_dicImageLoader[url];
                    if (callBack != null)
                        callBack(url, www.texture);
                    m_dicImageLoader.Remove(url);
                }
                m_strCurrentURL = string.Empty;
                SkyNet.SkyNetDebugLog("成功加载图片：" + url);
            }
            else
            {
                if(m_iCurrentURLAddiveFailCount >= 3)
                {
                    m_strCurrentURL = string.Empty;
                    if (m_dicImageLoader.ContainsKey(url))
                    {
                        Action<string,Texture2D> callBack = m_dicImageLoader[url];
                        if (callBack != null)
                            callBack(url, null);
                        m_dicImageLoader.Remove(url);
                    }
                }

              
                Debug.LogError("downLoadPicture error " + url + " ,www.error = " + www.error);
            }

            www.Dispose();
            yield return null;
        }

        // Cleared so a later CheckStartLoad can start a new coroutine.
        m_kDownLoadThread = null;
    }
}
