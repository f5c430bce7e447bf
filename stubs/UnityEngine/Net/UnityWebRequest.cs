// Part of the Unity engine stand-in: UnityWebRequest and its download handlers, in the namespace
// the code imports them from. Send starts the transfer and returns an operation done when it ends;
// an asset bundle request over file:// or a plain path loads the bundle folder there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine.Experimental.Networking
{
    public class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;

        public string text
        {
            get { return m_Data == null ? null : Encoding.UTF8.GetString(m_Data); }
        }

        public void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    public sealed class DownloadHandlerAssetBundle : DownloadHandler
    {
        internal string m_LocalPath;
        AssetBundle m_Bundle;
        bool m_Loaded;

        // The bundle the request fetched: the folder a local request names; an HTTP reply is bytes,
        // never a bundle folder, so it gives none.
        public AssetBundle assetBundle
        {
            get
            {
                if (!m_Loaded && m_LocalPath != null)
                {
                    m_Loaded = true;
                    m_Bundle = AssetBundle.LoadFromFile(m_LocalPath);
                }
                return m_Bundle;
            }
        }
    }

    public class UnityWebRequest : IDisposable
    {
        readonly string m_Url;
        readonly byte[] m_Body;
        readonly Dictionary<string, string> m_Headers;
        HttpJob m_Job;
        string m_LocalError;
        bool m_LocalDone;

        UnityWebRequest(string url, byte[] body, Dictionary<string, string> headers, DownloadHandler handler)
        {
            m_Url = url;
            m_Body = body;
            m_Headers = headers;
            downloadHandler = handler;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, null, null, new DownloadHandlerBuffer());
        }

        // The string is sent URL-escaped, as a form body.
        public static UnityWebRequest Post(string uri, string postData)
        {
            return new UnityWebRequest(uri, Encoding.UTF8.GetBytes(WWW.EscapeURL(postData ?? string.Empty)), null, new DownloadHandlerBuffer());
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            return new UnityWebRequest(uri, formData.data, formData.headers, new DownloadHandlerBuffer());
        }

        public static UnityWebRequest GetAssetBundle(string uri)
        {
            return new UnityWebRequest(uri, null, null, new DownloadHandlerAssetBundle());
        }

        // The hash names a cached version; there is no cache, so the bundle is always fetched.
        public static UnityWebRequest GetAssetBundle(string uri, Hash128 hash, uint crc) { return GetAssetBundle(uri); }

        public DownloadHandler downloadHandler { get; set; }

        public bool isDone
        {
            get
            {
                if (m_LocalDone) return true;
                if (m_Job == null || !m_Job.done) return false;
                if (downloadHandler != null && downloadHandler.m_Data == null) downloadHandler.m_Data = m_Job.bytes;
                return true;
            }
        }

        // Null while the request runs or when it went well; otherwise why it failed.
        public string error
        {
            get
            {
                if (m_LocalDone) return m_LocalError;
                return isDone ? m_Job.error : null;
            }
        }

        public AsyncOperation Send()
        {
            if (m_Job == null && !m_LocalDone)
            {
                DownloadHandlerAssetBundle bundle = downloadHandler as DownloadHandlerAssetBundle;
                if (bundle != null && LocalPaths.IsLocal(m_Url))
                {
                    string path = LocalPaths.Resolve(m_Url);
                    if (Directory.Exists(path)) bundle.m_LocalPath = path;
                    else m_LocalError = "Cannot find asset bundle at " + path;
                    m_LocalDone = true;
                }
                else m_Job = HttpJob.Start(m_Url, m_Body, m_Headers);
            }
            return new RequestOperation(this);
        }

        public void Dispose()
        {
            if (m_Job != null) m_Job.Cancel();
        }

        sealed class RequestOperation : AsyncOperation
        {
            readonly UnityWebRequest m_Request;
            public RequestOperation(UnityWebRequest request) { m_Request = request; }
            public override bool isDone { get { return m_Request.isDone; } }
        }
    }
}
