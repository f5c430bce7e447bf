// Stand-in for the game's server: reads each request the way the game writes it (a POST whose
// form field "data" is Base64 of XXTEA of the sorted "key=value&..." parameters) and answers in
// the form the game reads (Base64 of XXTEA of a JSON object with error_code, msg, server_time and
// data). Every answer is computed from the state kept while it runs: the accounts by uid with
// their nickname, privileges and mail.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

public partial class GameServer : IDisposable
{
    // The game's message key (BaseDataController.IDS_MSG_KEY).
    const string MessageKey = "XXTEA_KEY_PLACEHOLDER";

    readonly HttpListener m_Listener = new HttpListener();
    readonly TextWriter m_Log;
    readonly Dictionary<string, Func<Dictionary<string, string>, Reply>> m_Paths = new Dictionary<string, Func<Dictionary<string, string>, Reply>>();
    readonly Dictionary<string, Account> m_Accounts = new Dictionary<string, Account>();
    readonly object m_Lock = new object();

    public GameServer(int port, TextWriter log)
    {
        m_Log = log;
        m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        m_Paths["user/login"] = Login;
        m_Paths["user/reg"] = Register;
        m_Paths["user/profile"] = Profile;
        m_Paths["common/reset"] = Reset;
        m_Paths["common/servertime"] = p => Reply.Ok(null);
        m_Paths["common/prop"] = ServerConfig;
        m_Paths["game/getPrivilegeList"] = PrivilegeList;
        m_Paths["message/number"] = MailNumber;
        // The run's, the shop's and the social paths, each in a file of its own.
        AddRunPaths();
        AddShopPaths();
        AddSocialPaths();
    }

    public void Start()
    {
        m_Listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Dispose()
    {
        if (m_Listener.IsListening) m_Listener.Stop();
        m_Listener.Close();
    }

    void Serve()
    {
        while (m_Listener.IsListening)
        {
            HttpListenerContext context;
            try { context = m_Listener.GetContext(); }
            catch (HttpListenerException) { return; }
            catch (ObjectDisposedException) { return; }
            try { Handle(context); }
            catch (Exception e) { Log("error: " + e.Message); context.Response.StatusCode = 500; context.Response.Close(); }
        }
    }

    void Handle(HttpListenerContext context)
    {
        string path = context.Request.Url.AbsolutePath.Trim('/');
        string body;
        using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
        Dictionary<string, string> parameters = ReadParameters(body);
        Func<Dictionary<string, string>, Reply> handler;
        if (!m_Paths.TryGetValue(path, out handler))
        {
            Log(path + " " + Text(parameters) + " -> 404");
            context.Response.StatusCode = 404;
            context.Response.Close();
            return;
        }
        Reply reply;
        lock (m_Lock) reply = handler(parameters);
        string json = reply.ToJson(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        Log(path + " " + Text(parameters) + " -> " + json);
        byte[] answer = Encoding.UTF8.GetBytes(Convert.ToBase64String(XXTEA.Encrypt(Encoding.UTF8.GetBytes(json), Encoding.UTF8.GetBytes(MessageKey))));
        context.Response.ContentType = "text/plain";
        context.Response.OutputStream.Write(answer, 0, answer.Length);
        context.Response.Close();
    }

    // The form's "data" field: Base64 of XXTEA of "key=value&key=value".
    static Dictionary<string, string> ReadParameters(string body)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        foreach (string field in body.Split('&'))
        {
            int eq = field.IndexOf('=');
            if (eq < 0 || WebUtility.UrlDecode(field.Substring(0, eq)) != "data") continue;
            byte[] cipher = Convert.FromBase64String(WebUtility.UrlDecode(field.Substring(eq + 1)));
            string plain = Encoding.UTF8.GetString(XXTEA.Decrypt(cipher, Encoding.UTF8.GetBytes(MessageKey)));
            foreach (string pair in plain.Split('&'))
            {
                int at = pair.IndexOf('=');
                if (at > 0) result[pair.Substring(0, at)] = pair.Substring(at + 1);
            }
        }
        return result;
    }

    static string Text(Dictionary<string, string> parameters)
    {
        List<string> parts = new List<string>();
        foreach (KeyValuePair<string, string> p in parameters) parts.Add(p.Key + "=" + p.Value);
        return "{" + string.Join(", ", parts) + "}";
    }

    void Log(string line)
    {
        lock (m_Log) m_Log.WriteLine("[server] " + line);
    }

    class Reply
    {
        public int ErrorCode;
        public string Msg = "success";
        public object Data;

        public static Reply Ok(object data) { return new Reply { Data = data }; }
        public static Reply Error(int code, string msg) { return new Reply { ErrorCode = code, Msg = msg }; }

        public string ToJson(long serverTime)
        {
            Dictionary<string, object> root = new Dictionary<string, object>();
            root["error_code"] = ErrorCode;
            root["msg"] = Msg;
            root["server_time"] = serverTime;
            if (Data != null) root["data"] = Data;
            return JsonSerializer.Serialize(root);
        }
    }
}
