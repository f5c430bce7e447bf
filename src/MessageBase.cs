/*
 * The common head of a server reply: error_code and msg as text ("0" is success), read from the
 * decoded reply table. A missing field reads as an empty string.
 */
using System.Collections;

public class MessageBase
{
    public string error_code = string.Empty;
    public string msg = string.Empty;

    public MessageBase(Hashtable ht)
    {
        if (ht == null)
        {
            return;
        }
        if (ht["error_code"] != null)
        {
            error_code = ht["error_code"].ToString();
        }
        if (ht["msg"] != null)
        {
            msg = ht["msg"].ToString();
        }
    }
}
