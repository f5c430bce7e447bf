// Part of the Unity engine stand-in: the transfer behind WWW and UnityWebRequest. Real HTTP through
// HttpClient on a background task; file:// and jar:file:// URLs and plain paths read the local file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal sealed class HttpJob
    {
        static readonly HttpClient s_Client = new HttpClient();
        static int s_Active;

        // Transfers still running: while there are any, frames keep to real time (PlayerHost).
        internal static int ActiveCount { get { return Volatile.Read(ref s_Active); } }

        readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
        volatile bool m_Done;
        long m_Received, m_Total = -1;

        public byte[] bytes;
        public string error;
        public long responseCode;

        public bool done { get { return m_Done; } }

        public float progress
        {
            get
            {
                if (m_Done) return 1f;
                long total = Interlocked.Read(ref m_Total);
                return total > 0 ? Math.Min(0.99f, (float)Interlocked.Read(ref m_Received) / total) : 0f;
            }
        }

        // Starts the transfer: a POST when there is a body, else a GET.
        public static HttpJob Start(string url, byte[] body, Dictionary<string, string> headers)
        {
            HttpJob job = new HttpJob();
            Interlocked.Increment(ref s_Active);
            Task.Run(() => job.Run(url, body, headers));
            return job;
        }

        public void Cancel() { m_Cancel.Cancel(); }

        async Task Run(string url, byte[] body, Dictionary<string, string> headers)
        {
            try
            {
                if (LocalPaths.IsLocal(url))
                {
                    bytes = File.ReadAllBytes(LocalPaths.Resolve(url));
                    responseCode = 200;
                    return;
                }
                using (HttpRequestMessage request = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, url))
                {
                    if (body != null)
                    {
                        request.Content = new ByteArrayContent(body);
                        request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
                    }
                    if (headers != null)
                    {
                        foreach (KeyValuePair<string, string> h in headers)
                        {
                            if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                            {
                                if (request.Content != null) request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(h.Value);
                            }
                            else request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    }
                    using (HttpResponseMessage response = await s_Client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, m_Cancel.Token))
                    {
                        responseCode = (long)response.StatusCode;
                        Interlocked.Exchange(ref m_Total, response.Content.Headers.ContentLength ?? -1);
                        MemoryStream data = new MemoryStream();
                        using (Stream stream = await response.Content.ReadAsStreamAsync())
                        {
                            byte[] buffer = new byte[16384];
                            int n;
                            while ((n = await stream.ReadAsync(buffer, 0, buffer.Length, m_Cancel.Token)) > 0)
                            {
                                data.Write(buffer, 0, n);
                                Interlocked.Add(ref m_Received, n);
                            }
                        }
                        bytes = data.ToArray();
                        if (responseCode >= 400) error = responseCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                error = m_Cancel.IsCancellationRequested ? "Request aborted" : "Request timeout";
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            finally
            {
                if (bytes == null) bytes = new byte[0];
                m_Done = true;
                Interlocked.Decrement(ref s_Active);
            }
        }
    }

    // Paths of local files and asset bundles: file:// and jar:file:// URLs, plain paths, and the
    // Android form "<apk>!assets/..." or "<apk>!/assets/...", which names a file under the
    // streaming assets folder.
    internal static class LocalPaths
    {
        public static bool IsLocal(string url)
        {
            return !url.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
        }

        public static string Resolve(string url)
        {
            string path = url;
            if (path.StartsWith("jar:", StringComparison.OrdinalIgnoreCase)) path = path.Substring(4);
            if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) path = Uri.UnescapeDataString(path.Substring(7));
            foreach (string marker in new[] { "!/assets/", "!assets/" })
            {
                int at = path.IndexOf(marker, StringComparison.Ordinal);
                if (at >= 0) return Path.Combine(Application.streamingAssetsPath, path.Substring(at + marker.Length));
            }
            return path;
        }
    }
}
