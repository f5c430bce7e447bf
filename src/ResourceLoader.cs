using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class ResourceLoader : PreLoadBase
{
	private static ResourceLoader instance;
	void Awake()
	{
		instance = this;
	}
 
	//对该类的引用
	public static ResourceLoader Instance
	{
		get {return instance;}
	}
 
	//返回给加载管理器，子类必须实现该方法，自己的数据实现在该类中
	public override IEnumerator LoadData()
	{
        m_dProgress = 1;
        
        yield return null;
	}


    IEnumerator copy(string fileName)
    {

        string src = getStreamingPath_for_www() + fileName;
        string des = Application.persistentDataPath + "/" + fileName;//可读写路径
        Debug.Log("des:" + des);
        Debug.Log("src:" + src);
        WWW www = new WWW(src);
        while (!www.isDone)
        {
            m_dProgress = www.progress;
            
            yield return null;
        }

        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("www.error:" + www.error);
        }
        else
        {
            if (File.Exists(des))
            {
                File.Delete(des);
            }
            FileStream fsDes = File.Create(des);
            fsDes.Write(www.bytes, 0, www.bytes.Length);
            fsDes.Flush();
            fsDes.Close();
        }

        www.Dispose();
        m_dProgress = 1;
    }


    //安卓读取流文件必须使用www类
    public static string getStreamingPath_for_www()
    {
        string url = "file://";
#if UNITY_ANDROID
        url = string.Empty;
#elif UNITY_IPHONE
        url = "file://";
#else
        url = "file://";
#endif

        string path = url + Application.streamingAssetsPath + "/";

        return path;
    }
    //可读写路径,www类能够取到，但是file类不能获取，安卓读取流文件必须使用www类
    public static string getPersistentPath_for_www()
    {
        string url = "file://";

#if UNITY_ANDROID
        url = "file://";
#elif UNITY_IPHONE
        url = "file://";
#else
        url = "file://";
#endif

        string path = url + Application.persistentDataPath + "/";

        return path;
    }

}
