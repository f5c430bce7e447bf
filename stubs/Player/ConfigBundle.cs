// Part of the host: writes the config asset bundle from the data rows kept in data/config, the
// build step that Unity's bundle build did. Each <Table>.json holds an object whose keys are the
// rows' ids and whose values are the rows' fields; the rows become the game's own Config* objects
// and the table is written as CDNMgr reads it: a protobuf Dictionary<int, T> through DrarolixTools.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

public static class ConfigBundle
{
    public static int Write(string rowsFolder, string bundleFolder)
    {
        Directory.CreateDirectory(bundleFolder);
        Assembly game = typeof(DrarolixTools).Assembly;
        foreach (string file in Directory.GetFiles(rowsFolder, "*.json"))
        {
            string tableName = Path.GetFileNameWithoutExtension(file);
            Type rowType = game.GetType(tableName, true);
            Type tableType = typeof(Dictionary<,>).MakeGenericType(typeof(int), rowType);
            IDictionary table = (IDictionary)Activator.CreateInstance(tableType);
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
            {
                foreach (JsonProperty row in doc.RootElement.EnumerateObject())
                    table.Add(int.Parse(row.Name, CultureInfo.InvariantCulture), Convert(row.Value, rowType));
            }
            MethodInfo serialize = typeof(DrarolixTools).GetMethod("SerializeObject").MakeGenericMethod(tableType);
            byte[] bytes = (byte[])serialize.Invoke(null, new object[] { table });
            File.WriteAllBytes(Path.Combine(bundleFolder, tableName), bytes);
            Console.WriteLine("config bundle: " + tableName + " (" + table.Count + " rows)");
        }
        return 0;
    }

    static object Convert(JsonElement value, Type type)
    {
        if (value.ValueKind == JsonValueKind.Null) return null;
        if (type == typeof(string)) return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
        if (type == typeof(bool)) return value.GetBoolean();
        if (type.IsEnum) return value.ValueKind == JsonValueKind.String ? Enum.Parse(type, value.GetString()) : Enum.ToObject(type, value.GetInt64());
        if (type.IsPrimitive) return System.Convert.ChangeType(value.GetDouble(), type, CultureInfo.InvariantCulture);
        if (type.IsArray)
        {
            List<object> items = new List<object>();
            foreach (JsonElement item in value.EnumerateArray()) items.Add(Convert(item, type.GetElementType()));
            Array array = Array.CreateInstance(type.GetElementType(), items.Count);
            for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);
            return array;
        }
        // The game's semicolon-text lists (LIntArr, IntArr, ...) are made from their text.
        if (value.ValueKind == JsonValueKind.String)
            return Activator.CreateInstance(type, value.GetString());
        object instance = Activator.CreateInstance(type, true);
        foreach (JsonProperty field in value.EnumerateObject())
        {
            PropertyInfo p = type.GetProperty(field.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (p != null && p.CanWrite) { p.SetValue(instance, Convert(field.Value, p.PropertyType)); continue; }
            FieldInfo f = type.GetField(field.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f == null) throw new InvalidDataException(type.Name + " has no member " + field.Name);
            f.SetValue(instance, Convert(field.Value, f.FieldType));
        }
        return instance;
    }
}
