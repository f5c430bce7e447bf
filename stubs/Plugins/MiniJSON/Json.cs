// Stand-in for MiniJSON (namespace MiniJSON): Json.Deserialize turns JSON text into
// Dictionary<string, object>, List<object>, string, long, double, bool and null; Json.Serialize
// writes such values (and any IDictionary, IList, number) back. System.Text.Json does the work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace MiniJSON
{
    public static class Json
    {
        static readonly JsonDocumentOptions s_ReadOptions = new JsonDocumentOptions
        {
            AllowTrailingCommas = true,
            CommentHandling = JsonCommentHandling.Skip
        };

        static readonly JsonWriterOptions s_WriteOptions = new JsonWriterOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        // The value the JSON text holds, or null when the text is null or not JSON.
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json, s_ReadOptions))
                    return Read(doc.RootElement);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        static object Read(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) dict[p.Name] = Read(p.Value);
                    return dict;
                case JsonValueKind.Array:
                    List<object> list = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray()) list.Add(Read(item));
                    return list;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    // Whole numbers (no '.', no exponent) are long, the rest double.
                    string raw = e.GetRawText();
                    long l;
                    if (raw.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && e.TryGetInt64(out l)) return l;
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }

        // The JSON text of obj: dictionaries as objects, lists as arrays, numbers, strings, bools,
        // null; anything else as the string of its ToString().
        public static string Serialize(object obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, s_WriteOptions))
                    Write(writer, obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        static void Write(Utf8JsonWriter w, object value)
        {
            if (value == null) { w.WriteNullValue(); return; }
            string s = value as string;
            if (s != null) { w.WriteStringValue(s); return; }
            if (value is bool) { w.WriteBooleanValue((bool)value); return; }
            if (value is char) { w.WriteStringValue(value.ToString()); return; }
            IDictionary dict = value as IDictionary;
            if (dict != null)
            {
                w.WriteStartObject();
                foreach (DictionaryEntry entry in dict)
                {
                    w.WritePropertyName(Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
                    Write(w, entry.Value);
                }
                w.WriteEndObject();
                return;
            }
            IList list = value as IList;
            if (list != null)
            {
                w.WriteStartArray();
                foreach (object item in list) Write(w, item);
                w.WriteEndArray();
                return;
            }
            if (value is Enum) { w.WriteStringValue(value.ToString()); return; }
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    w.WriteNumberValue(Convert.ToInt64(value, CultureInfo.InvariantCulture)); return;
                case TypeCode.Byte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                    w.WriteNumberValue(Convert.ToUInt64(value, CultureInfo.InvariantCulture)); return;
                case TypeCode.Single:
                case TypeCode.Double:
                    double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    // NaN and infinities are written as null in this stub, unlike MiniJSON, which
                    // writes their invariant ToString text (such as NaN) straight into the output.
                    if (double.IsNaN(d) || double.IsInfinity(d)) w.WriteNullValue();
                    else if (value is float) w.WriteNumberValue((float)value);
                    else w.WriteNumberValue(d);
                    return;
                case TypeCode.Decimal:
                    w.WriteNumberValue((decimal)value); return;
            }
            w.WriteStringValue(value.ToString());
        }
    }
}
