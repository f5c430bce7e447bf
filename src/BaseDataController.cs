/*
 * Turns a parameter table into an encrypted form post and turns encrypted replies back into JSON
 * text. getForm sorts and joins the parameters with normalizeParameters, encrypts the UTF-8 bytes
 * with XXTEA and puts the Base64 result in a single data field. GetJsonFormXXTea reverses Base64,
 * XXTEA and UTF-8 with the same key. When mNeedAuthor is set, an Authorization entry is written
 * into the caller's table before it is serialized.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Random = UnityEngine.Random;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

public class BaseDataController : MonoBehaviour
{
    /// <summary>
    /// Used by both getForm and GetJsonFormXXTea, so requests and replies share one key.
    /// </summary>
    private const string IDS_MSG_KEY = "XXTEA_KEY_PLACEHOLDER";
    private Encoding encoderUTF8;
    protected Hashtable m_paramHt;
    protected bool mNeedAuthor = false;

    public Dictionary<string, string> GetHeader(WWWForm wwwform)
    {
        return wwwform.headers;
    }

    protected WWWForm getForm(Hashtable paramHt)
    {
        WWWForm form = new WWWForm();
        // A null table yields a form with no data field at all.
        if (paramHt == null)
        {
            return form;
        }

        if (mNeedAuthor)
        {
            // Writes into the caller's table, so the entry is still there after the call returns.
            this.addAuthor(paramHt);
        }

        // The sorted, &-joined text is what gets encrypted, e.g. {b=2, a=1} becomes "a=1&b=2".
        string data = normalizeParameters(paramHt, true);


        if (encoderUTF8 == null)
        {
            encoderUTF8 = Encoding.UTF8;
        }


        byte[] net = XXTEA.Encrypt(encoderUTF8.GetBytes(data), encoderUTF8.GetBytes(IDS_MSG_KEY));
        if (net == null)
        {
            GlobalConfig.MyDebugLog(" get the xxxteas is null ", Log_Type.Error);
        }
        string str = Convert.ToBase64String(net);

        form.AddField("data", str);
        return form;
    }

    private void addAuthor(Hashtable param)
    {
        try
        {
            string author = WWW.EscapeURL(this.getAuthorString());
        
            // Hashtable.Add throws if the key is already present; the catch below only logs it and
            // the existing value stays.
            param.Add("Authorization", author);

        }
        catch (Exception e)
        {
            GlobalConfig.MyDebugLog(e.Message, Log_Type.Error);
        }
    }

    private string getAuthorString()
    {
        return string.Empty;
    }

    public static string normalizeParameters(Hashtable param, bool isPost = false)
    {
        if (param == null)
        {
            return string.Empty;
        }
        // Ordinal order compares character codes, so "Z" sorts before "a".
        StringComparer comparer = StringComparer.Ordinal;
        ArrayList paramList = new ArrayList(param.Keys);
        paramList.Sort(comparer);

        StringBuilder sb = new StringBuilder();
        string key = null;
        for (int i = 0; i < paramList.Count; i++)
        {
            key = paramList[i].ToString();
            sb.Append(key);
            sb.Append("=");
            // Convert.ToString turns a null value into an empty string, giving "key=".
            sb.Append(Convert.ToString(param[key]));
            // Without isPost the pairs are not separated: {a=1, b=2} gives "a=1b=2".
            if (isPost && i < paramList.Count - 1)
            {
                sb.Append("&");
            }
        }

        return sb.ToString();
    }

    protected string GetJsonFormXXTea(string xxteaString)
    {
        if (encoderUTF8 == null)
        {
            encoderUTF8 = Encoding.UTF8;
        }

        string json = string.Empty;
        try
        {
            json = encoderUTF8.GetString(XXTEA.Decrypt(Convert.FromBase64String(xxteaString), encoderUTF8.GetBytes(IDS_MSG_KEY)));
        }
        catch (Exception e)
        {
            // On any failure the caller gets an empty string, and the raw input is logged.
            GlobalConfig.MyDebugLog("GetJsonFormXXTea :" + e.Message + "\n" + xxteaString, Log_Type.Error);
        }

        return json;
    }
}
