/*
 * Maps Hashtable data, with ArrayList for lists, onto typed objects by reflection, and writes
 * objects back out as JSON text. toBean matches each string key to a public property of the same
 * name. It converts scalars through RestoreType, recurses into nested tables, and sends lists to
 * toBeanArray, after which ConvertArry coerces the elements to the array's element type.
 * toJsonString walks arrays and public properties recursively, escaping strings with EscapeJson.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

public class Hashtable2Bean
{

    /// <summary>
    /// Returns null for a null table. Every key must be a string or the foreach cast throws; a key
    /// whose value is null, or that matches no public property by exact name, is skipped, leaving
    /// that property at its default.
    /// </summary>
    public static object toBean(Hashtable hashtable, Type type)
    {
        if (hashtable == null)
            return null;

        // Needs a public parameterless constructor on type, or CreateInstance throws.
        object bean = Activator.CreateInstance(type);

        ICollection keys = hashtable.Keys;
        foreach(string key in keys)
        {
            object ob = hashtable[key];
            if (ob == null)
                continue;
            // 获取类中字段名称和此字段对象信息  
            PropertyInfo property = type.GetProperty(key);

            if (property == null)
                continue;
            // 获取此字段的类型
            Type fType = property.PropertyType;

            // Scalars are coerced to the property's type, e.g. a double 2.5 bound to an int
            // property goes through Convert.ToInt32 and becomes 2, since it rounds to even.
            if (ob is string || ob is double || ob is bool || ob is int || ob is float)
            {
                object value = RestoreType(property.PropertyType, ob);

                property.SetValue(bean, value, null);
            }
            else
            {
                // 以下的代码是用来判断此对象的字段类型属于哪种类型，然后进行逆向解析
                if (ob is ArrayList)
                {
                    // 获取集合数组元素的类型
                    Type elementType = fType.GetElementType();
                    // 循环集合数组
                    ArrayList arrays = (ArrayList)ob;
                    // The property must be an array type, because the element type comes from
                    // GetElementType; e.g. for int[] a list of doubles 1.0 and 2.0 is coerced to 1
                    // and 2 by ConvertArry, then packed into a real int[] by ToArray.
                    ArrayList ret = toBeanArray(arrays, elementType);
                    ArrayList array =  ConvertArry(ret, elementType);
                    property.SetValue(bean, array.ToArray(elementType), null);

                }
                else
                {
                    // Any other value is cast to Hashtable and built as the property's own type; a
                    // value of another kind makes the cast throw.
                    object value = toBean((Hashtable)ob, fType);
                    property.SetValue(bean, value, null);
                }
            }

        }
        return bean;
    }

    /// <summary>
    /// Converts each element; nested lists become arrays of the array element type's own element type.
    /// </summary>
    public static ArrayList toBeanArray(ArrayList arrayList, Type type)
    {
        // 创建数组来接收调用方法后的值
        ArrayList arrays = new ArrayList();
        // 循环数据数组，此数组需要特别注意，此数组中可能是JSON字符串，也可能是数字，也可能是字符串，也可能是JSONObject
        foreach (object ob in arrayList)
        {

            // Scalars are restored with their own runtime type, so they pass through unchanged;
            // coercion to the element type happens later in ConvertArry.
            if (ob is string || ob is double || ob is bool || ob is int || ob is float)
            {
                object value = RestoreType(ob.GetType(), ob);

                arrays.Add(value);
            }
            else if (ob is ArrayList)
            {
                // 递归本方法，由于是相同类型的数组，因此直接传数组元素类型即可
                if (type != null && type.IsArray)
                {
                    // For a jagged target such as int[][], type is int[] here and innerType is
                    // int, so each inner list becomes its own int[].
                    Type innerType = type.GetElementType();
                    arrays.Add(ConvertArry(toBeanArray((ArrayList)ob, innerType), innerType).ToArray(innerType));
                }
                else
                    arrays.Add(toBeanArray((ArrayList)ob, type));
            }
            else
            {
                // 递归解析对象，由于是相同类型的数组，因此直接传数组元素类型即可
                Hashtable obj = (Hashtable)ob;
                arrays.Add(toBean((Hashtable)ob, type));
            }
        }
        return arrays;
    }



    /// <summary>
    /// Picks the conversion by simple type name only; any name not listed, such as an enum or a
    /// user class, returns the value unchanged. Out-of-range input throws, e.g. Convert.ToByte of
    /// the int 300 gives OverflowException.
    /// </summary>
    private static object RestoreType(Type type, object value)
    {
        object ret = null;
        switch (type.Name)
        {
            case "Byte":
                ret = Convert.ToByte(value);
                break;
            case "Int16":
                ret = Convert.ToInt16(value);
                break;
            case "Int32":
                ret = Convert.ToInt32(value);
                break;
            case "Int64":
                ret = Convert.ToInt64(value);
                break;
            case "SByte":
                ret = Convert.ToSByte(value);
                break;
            case "UInt16":
                ret = Convert.ToUInt16(value);
                break;
            case "UInt32":
                ret = Convert.ToUInt32(value);
                break;
            case "UInt64":
                ret = Convert.ToUInt64(value);
                break;
            case "Single":
                ret = Convert.ToSingle(value);
                break;
            case "Double":
                ret = Convert.ToDouble(value);
                break;
            case "Decimal":
                ret = Convert.ToDecimal(value);
                break;
            case "Boolean":
                ret = Convert.ToBoolean(value);
                break;
            case "Char":
                ret = Convert.ToChar(value);
                break;
            case "String":
                ret = Convert.ToString(value);
                break;
            case "DateTime":
                ret = Convert.ToDateTime(value);
                break;
            default:
                ret = value;
                break;
        }
        return ret;
    }


    /// <summary>
    /// Builds a new list, leaving the input untouched, with each element passed through RestoreType
    /// for the given type.
    /// </summary>
    private static ArrayList ConvertArry(ArrayList array, Type type)
    {
        ArrayList ret = new ArrayList();
        for(int i=0; i<array.Count; i++)
        {
            var ob = array[i];
            ret.Add(RestoreType(type, ob));
        }
        return ret;
    }

    private static string EscapeJson(string s)
    {
        StringBuilder sb = new StringBuilder(s.Length + 2);
        foreach (char c in s)
        {
            if (c == '"' || c == '\\')
                sb.Append('\\').Append(c);
            else if (c < ' ')
                sb.Append("\\u").Append(((int)c).ToString("x4"));
            else
                sb.Append(c);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Writes JSON text by hand: strings are quoted and escaped, and null gives an empty
    /// string.
    /// </summary>
    public static string toJsonString(object value)
    {
        if (value == null)
        {
            return string.Empty;
        }
        if (value is string)
            return "\"" + EscapeJson((string)value) + "\"";

        StringBuilder strBuild = new StringBuilder();
        Type type = value.GetType();

        // A bool comes out as True or False, the text Convert.ToString gives it.
        if (value is double || value is bool || value is int || value is float || value is long)
        {
            // Uses the invariant culture, so decimal separators are dots.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        if (type.IsArray)
        {
            strBuild.Append("[");
            IEnumerable arrayObject = (IEnumerable)value;

            foreach (object ob in arrayObject)
            {
                strBuild.Append(toJsonString(ob));
                strBuild.Append(",");
            }
            // Drops the trailing comma; the length check keeps a lone bracket for an empty array,
            // giving [], while an int array of 1 and 2 gives [1,2].
            if (strBuild.Length > 1)
                strBuild.Length -= 1;
            strBuild.Append("]");
        }
        else
        {
            // Other objects are written as their public properties, recursing into each value;
            // properties holding null are left out.
            PropertyInfo[] fields = type.GetProperties();
            strBuild.Append("{");
            foreach (PropertyInfo field in fields)
            {
                object pi = field.GetValue(value, null);

                if (pi == null)
                {
                    continue;
                }

                strBuild.Append('\"').Append(field.Name).Append("\":");
                strBuild.Append(toJsonString(pi));
                strBuild.Append(",");
            }
            // Same trailing-comma trim; an object with no non-null properties gives {}.
            if (strBuild.Length > 1)
                strBuild.Length -= 1;
            strBuild.Append("}");
        }
        return strBuild.ToString();

    }
}
