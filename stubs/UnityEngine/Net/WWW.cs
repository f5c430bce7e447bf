// Part of the Unity engine stand-in: WWW and WWWForm. A WWW starts its transfer when made and is a
// yield instruction that waits until the transfer is done.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly HttpJob m_Job;
        Texture2D m_Texture;

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, byte[] postData) : this(url, postData, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Job = HttpJob.Start(url, postData, headers);
        }

        public bool isDone { get { return m_Job.done; } }
        public float progress { get { return m_Job.progress; } }
        public override bool keepWaiting { get { return !isDone; } }

        // Null while the transfer runs or when it went well; otherwise why it failed.
        public string error { get { return isDone ? m_Job.error : null; } }

        public byte[] bytes { get { return isDone ? m_Job.bytes : new byte[0]; } }

        public string text
        {
            get
            {
                byte[] data = bytes;
                int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(data, skip, data.Length - skip);
            }
        }

        // The downloaded image as a texture (a blank one when the bytes are not a PNG or JPEG).
        public Texture2D texture
        {
            get
            {
                if (m_Texture == null && isDone)
                {
                    m_Texture = new Texture2D(2, 2);
                    m_Texture.LoadImage(bytes);
                }
                return m_Texture ?? new Texture2D(2, 2);
            }
        }

        public void Dispose() { m_Job.Cancel(); }

        // Escapes a string for a URL or form body: reserved characters as %XX, spaces as '+'.
        public static string EscapeURL(string s)
        {
            if (s == null) return null;
            return Uri.EscapeDataString(s).Replace("%20", "+");
        }
    }

    // Form fields sent as an application/x-www-form-urlencoded body.
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty)); }

        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }

        public byte[] data
        {
            get
            {
                StringBuilder body = new StringBuilder();
                foreach (KeyValuePair<string, string> field in m_Fields)
                {
                    if (body.Length > 0) body.Append('&');
                    body.Append(WWW.EscapeURL(field.Key)).Append('=').Append(WWW.EscapeURL(field.Value));
                }
                return Encoding.ASCII.GetBytes(body.ToString());
            }
        }
    }
}
