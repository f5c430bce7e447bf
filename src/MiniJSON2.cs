/*
 * JSON in the shapes the network code casts to: jsonDecode turns text into Hashtable (objects),
 * ArrayList (arrays), double (every number), string, bool and null, and gives null for text that
 * is not JSON; jsonEncode writes such values (any IDictionary, IList, number, string, bool) back
 * as text. The parsing and writing are MiniJSON's.
 */
using System.Collections;
using System.Collections.Generic;

public class MiniJSON2
{
    public static object jsonDecode(string json)
    {
        return Convert(MiniJSON.Json.Deserialize(json));
    }

    public static string jsonEncode(object json)
    {
        return MiniJSON.Json.Serialize(json);
    }

    private static object Convert(object value)
    {
        Dictionary<string, object> dict = value as Dictionary<string, object>;
        if (dict != null)
        {
            Hashtable table = new Hashtable();
            foreach (KeyValuePair<string, object> pair in dict)
            {
                table[pair.Key] = Convert(pair.Value);
            }
            return table;
        }

        List<object> list = value as List<object>;
        if (list != null)
        {
            ArrayList array = new ArrayList(list.Count);
            foreach (object item in list)
            {
                array.Add(Convert(item));
            }
            return array;
        }

        if (value is long)
        {
            return (double)(long)value;
        }
        return value;
    }
}
