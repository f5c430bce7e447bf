/*
 * Tracks which notification icon images exist in a local persistent folder and downloads the
 * missing ones. ThreadProcess walks _assetList. It marks .png and .jpg names already on disk as
 * available in _assetMap and queues the rest in _loadList. It then fetches each queued file with
 * LoadAsset and marks it when the download succeeds. IsExist answers from _assetMap, and Abort
 * sets a flag that stops downloading between files and between chunks.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net;
using System.Threading;

public class NotificationAssetMgr
{
    private static NotificationAssetMgr _instance;

    private List<string> _assetList;
    private List<string> _loadList;

    private Dictionary<string, bool> _assetMap = new Dictionary<string,bool>();

    private Thread _thread;

    private string _persistentDataPath;

    private string _url = "http://downloads.example/Android/icon";

    public static NotificationAssetMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new NotificationAssetMgr();
            }

            return _instance;
        }
    }

    public bool IsExist(string asset)
    {
        // A name counts as present only when it is mapped to true, so unknown names return false.
        return _assetMap.ContainsKey(asset) && _assetMap[asset];
    }

    private bool _stop;

    /// <summary>
    /// Abort only sets _stop; running work checks it after each file and before each chunk is read.
    /// </summary>
    public void Abort()
    {
        _stop = true;
    }

    public void CheckAsset(ConfigNotification[] datas)
    {
    }

    private void ThreadProcess()
    {
        // 检查已下资源的迷失
        for (int i = 0, imax = _assetList.Count; i < imax; i++)
        {
            string fileName = _assetList[i];
            if (string.IsNullOrEmpty(fileName))
            {
                continue;
            }

            string ext = System.IO.Path.GetExtension(fileName);
            // String.Equals is case-sensitive, so a name such as icon.PNG is logged and skipped.
            if (ext.Equals(".png") || ext.Equals(".jpg"))
            {
                try
                {
                    string fullPath = System.IO.Path.Combine(_persistentDataPath, fileName);
                    if (System.IO.File.Exists(fullPath))
                    {
                        if (!_assetMap.ContainsKey(fileName))
                        {
                            _assetMap.Add(fileName, true);
                        }
                    }
                    else
                    {
                        if (_loadList == null)
                        {
                            _loadList = new List<string>();
                        }

                        // Contains keeps a name from being queued twice.
                        if (!_loadList.Contains(fileName))
                        {
                            _loadList.Add(fileName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("++===Exception : " + ex.Source + "\r\n" + ex.StackTrace);
                }
            }
            else
            {
                System.Console.WriteLine("++===文件格式不对 ， fileNane = " + fileName);
            }
        }
        
        if (_loadList != null)
        {
            for (int i = 0, imax = _loadList.Count; i < imax; i++)
            {
                if (LoadAsset(_loadList[i]))
                {
                    // Only successful downloads are marked; failed names stay absent, so IsExist
                    // returns false for them.
                    _assetMap.Add(_loadList[i], true);
                }

                // Checked after each file, so on Abort the current download ends inside its own
                // chunk loop before the queue stops.
                if (_stop)
                {
                    break;
                }
            }
        }
        System.Console.WriteLine("++===   end ThreadProcess");
    }

    private bool LoadAsset(string fileName)
    {
        string filePath = string.Empty;

        string urlPath = fileName;
        HttpWebRequest re = null;
        System.IO.FileStream fileWriter = null;
        bool success = false;
        try
        {
            filePath = System.IO.Path.Combine(_persistentDataPath, fileName);
            urlPath = System.IO.Path.Combine(_url, fileName);
            re = WebRequest.Create(urlPath) as HttpWebRequest;
            re.Method = "GET";
            re.KeepAlive = false;
            // Sets a 3000 ms limit for getting the response; with Proxy set to null the request
            // goes out directly.
            re.Timeout = 3000;
            re.Proxy = null;

            using (HttpWebResponse response = re.GetResponse() as HttpWebResponse)
            {
                System.IO.Stream read = null;
                try
                {
                    read = response.GetResponseStream();
                    fileWriter = new System.IO.FileStream(filePath, FileMode.CreateNew, FileAccess.Write);

                    int bufferSize = 1024;
                    byte[] bytes = new byte[bufferSize];
                    // Copies in 1024-byte chunks until Read returns 0, so a 2500-byte icon takes
                    // reads of 1024, 1024 and 452 bytes; stopping midway leaves success false.
                    while (!_stop)
                    {
                        int readLength = read.Read(bytes, 0, bufferSize);
                        if (readLength > 0)
                        {
                            fileWriter.Write(bytes, 0, readLength);
                        }
                        else
                        {
                            break;
                        }
                    }

                    if (!_stop)
                    {
                        success = true;
                    }
                }
                catch (Exception read_exc)
                {

                }
                response.Close();
            }
        }
        catch (WebException web_exc)
        {
            // An HTTP error such as a 404 arrives as a WebException that carries a response; its
            // status code is logged and the response is closed.
            if (web_exc.Response != null)
            {
                try
                {
                    System.Console.WriteLine("++=== : url = {0}   \nMessage:{1}  \nStatus:{2}  \nerrorcode = {3}   \nStackTrace = {4}", urlPath, web_exc.Message, web_exc.Status, (web_exc.Response as HttpWebResponse).StatusCode, web_exc.StackTrace);
                    web_exc.Response.Close();
                }
                catch (Exception read_exc)
                {
                    System.Console.WriteLine("++===错误 ： url = {0}   \nMessage:{1}  \nStatus:{2}   \nStackTrace = {3}", urlPath, read_exc.Message, read_exc.Source, read_exc.StackTrace);
                }
            }
        }
         catch (System.Exception exc)
        {
            System.Console.WriteLine("++===错误 ： url = {0}   \nMessage:{1}  \nStatus:{2}   \nStackTrace = {3}", urlPath, exc.Message, exc.Source, exc.StackTrace);
        }

        if (re != null)
        {
            try
            {
                // Abort releases the request whatever the outcome; any error it raises is ignored.
                re.Abort();
            }
            catch (Exception req_exc)
            {

            }
        }

        // The writer is closed after the response on every path, so the file is finished before it
        // is checked or deleted.
        if (fileWriter != null)
        {
            fileWriter.Flush();
            fileWriter.Close();
            fileWriter.Dispose();
        }

        // After a failed or aborted download the partly written file is removed, so a later scan
        // does not find it on disk and take it for a complete icon.
        if (!success)
        {
            try
            {
                if (System.IO.File.Exists(filePath))
                {
                    System.IO.File.Delete(filePath);
                }
            }
            catch (Exception delete)
            {

            }
        }
        return success;
    }
}
