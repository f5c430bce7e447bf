/*
 * The envelope of a JSON cache file (ServerConfigMgr's ServerConfig.txt). Save wraps a root
 * dictionary as "data" together with a checksum of its JSON text; Load tells whether an envelope
 * read back from the file is whole: it has a "data" dictionary whose JSON text still matches the
 * checksum. A file cut short or edited by hand fails, and its contents are not used.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

public static class SaveLoad
{
    private const string DataKey = "data";
    private const string ChecksumKey = "checksum";

    public static Dictionary<string, object> Save(Dictionary<string, object> root)
    {
        Dictionary<string, object> envelope = new Dictionary<string, object>();
        envelope.Add(DataKey, root);
        envelope.Add(ChecksumKey, Checksum(root));
        return envelope;
    }

    public static bool Load(Dictionary<string, object> root)
    {
        if (root == null)
        {
            return false;
        }

        object data;
        object checksum;
        if (!root.TryGetValue(DataKey, out data) || !(data is Dictionary<string, object>))
        {
            return false;
        }
        if (!root.TryGetValue(ChecksumKey, out checksum) || checksum == null)
        {
            return false;
        }
        return checksum.ToString() == Checksum((Dictionary<string, object>)data);
    }

    private static string Checksum(Dictionary<string, object> data)
    {
        string json = MiniJSON.Json.Serialize(data);
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(json));
            StringBuilder sb = new StringBuilder(hash.Length * 2);
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
