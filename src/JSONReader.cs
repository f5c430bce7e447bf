/*
 * Maps decoded JSON (Hashtable objects, ArrayList arrays, as MiniJSON2 gives them) onto typed
 * objects: each key sets the public property or field of the same name, its value converted to
 * that member's type (numbers from doubles or text, text from numbers, enums, arrays, List<T>,
 * nested objects). Keys with no member, null values and values that do not convert leave the
 * member at its default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

public class JSONReader
{
    /// <summary>
    /// One object of type per table in raw, in order; entries that are not tables are skipped.
    /// A null raw gives null.
    /// </summary>
    public ArrayList GetArrayFromRawArrayWithType(ArrayList raw, Type type)
    {
        if (raw == null)
        {
            return null;
        }
        // The capacity is only an upper bound: entries that are not tables are dropped, so the
        // result can be shorter than raw and its indexes need not line up with raw's.
        ArrayList result = new ArrayList(raw.Count);
        foreach (object item in raw)
        {
            Hashtable table = item as Hashtable;
            if (table != null)
            {
                result.Add(GetObjectFromHashtableWithType(table, type));
            }
        }
        return result;
    }

    /// <summary>
    /// A new object of type filled from table, or null for a null table.
    /// </summary>
    public object GetObjectFromHashtableWithType(Hashtable table, Type type)
    {
        if (table == null)
        {
            return null;
        }
        // The true argument lets a non-public parameterless constructor be used; when this runs
        // for a nested object inside TryConvert, a failure here is caught there and the member
        // stays at its default.
        object obj = Activator.CreateInstance(type, true);
        foreach (DictionaryEntry entry in table)
        {
            string name = entry.Key as string;
            if (name == null || entry.Value == null)
            {
                continue;
            }

            // Names match case-sensitively. A writable, non-indexed property wins, and the loop
            // moves on even when its conversion fails; only when no such property exists is a
            // public instance field of that name tried.
            PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.CanWrite && property.GetIndexParameters().Length == 0)
            {
                object value;
                if (TryConvert(entry.Value, property.PropertyType, out value))
                {
                    property.SetValue(obj, value, null);
                }
                continue;
            }

            FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
            // Readonly fields are left alone, and the Instance flag keeps static and const fields
            // out.
            if (field != null && !field.IsInitOnly)
            {
                object value;
                if (TryConvert(entry.Value, field.FieldType, out value))
                {
                    field.SetValue(obj, value);
                }
            }
        }
        return obj;
    }

    private bool TryConvert(object raw, Type target, out object value)
    {
        value = null;
        try
        {
            // Values that already fit pass through unchanged, such as a string for a string
            // member, a double for a double or object member, or a Hashtable for a Hashtable
            // member.
            if (target.IsInstanceOfType(raw))
            {
                value = raw;
                return true;
            }

            if (target == typeof(string))
            {
                // Numbers are written in the invariant culture, so the double 1.5 becomes "1.5"
                // whatever the device locale.
                value = raw is IFormattable
                    ? ((IFormattable)raw).ToString(null, CultureInfo.InvariantCulture)
                    : raw.ToString();
                return true;
            }

            if (target.IsEnum)
            {
                string text = raw as string;
                // Text that is not a number is read as a member name, ignoring case. Numeric text
                // or a double goes through Int64: "2" or 2.0 gives the enum value 2, even if no
                // member has that value.
                value = text != null && !IsNumber(text)
                    ? Enum.Parse(target, text, true)
                    : Enum.ToObject(target, Convert.ToInt64(raw, CultureInfo.InvariantCulture));
                return true;
            }

            if (target == typeof(bool))
            {
                string text = raw as string;
                if (text != null)
                {
                    // Only "1" or "true" in any case is true, so "yes" and "0" are both false. For
                    // numbers, any non-zero value is true.
                    value = text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
                }
                else
                {
                    value = Convert.ToDouble(raw, CultureInfo.InvariantCulture) != 0;
                }
                return true;
            }

            if (target.IsPrimitive || target == typeof(decimal))
            {
                // This covers text as well as doubles, for example "12" to int. A value out of the
                // target's range throws, and the catch below leaves the member unset.
                value = Convert.ChangeType(raw, target, CultureInfo.InvariantCulture);
                return true;
            }

            ArrayList list = raw as ArrayList;
            if (list != null)
            {
                if (target.IsArray)
                {
                    Type elementType = target.GetElementType();
                    // The array keeps the list's length. Null entries and entries that fail to
                    // convert stay at the element default, so positions are kept, whereas the List
                    // branch below drops them.
                    Array array = Array.CreateInstance(elementType, list.Count);
                    for (int i = 0; i < list.Count; i++)
                    {
                        object item;
                        if (list[i] != null && TryConvert(list[i], elementType, out item))
                        {
                            array.SetValue(item, i);
                        }
                    }
                    value = array;
                    return true;
                }
                if (target.IsGenericType && target.GetGenericTypeDefinition() == typeof(List<>))
                {
                    Type elementType = target.GetGenericArguments()[0];
                    IList items = (IList)Activator.CreateInstance(target);
                    foreach (object raw2 in list)
                    {
                        object item;
                        if (raw2 != null && TryConvert(raw2, elementType, out item))
                        {
                            items.Add(item);
                        }
                    }
                    value = items;
                    return true;
                }
                // A list cannot fill any other target, so the member keeps its default.
                return false;
            }

            Hashtable table = raw as Hashtable;
            // IsClass rules out structs. A nested table is built by recursing into
            // GetObjectFromHashtableWithType.
            if (table != null && target.IsClass)
            {
                value = GetObjectFromHashtableWithType(table, target);
                return true;
            }
        }
        catch (Exception e)
        {
            // Any exception thrown during conversion is only logged as a warning; the false return
            // tells the caller to leave the member unset.
            GlobalConfig.MyDebugLog("JSONReader: " + raw + " does not convert to " + target.Name + ": " + e.Message, Log_Type.Warning);
        }
        return false;
    }

    private static bool IsNumber(string text)
    {
        double number;
        // NumberStyles.Float takes a sign, a decimal point and an exponent, such as "-1e3", but
        // not thousands separators.
        return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    }
}
