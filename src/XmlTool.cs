/*
 * Static XML helpers. ReadXml loads a file into an XmlDocument, FindNode picks an Attribute
 * element by its name attribute under the document's first child, and ReflectValue turns a string
 * into a value of a requested type.
 */
using System;
using UnityEngine;
using System.Xml;
using System.IO;

public class XmlTool
{

    public const string ATTRIBUTE_FLAG = "Val";

    // Return Xml.
    public static XmlDocument ReadXml(string path)
    {
        if (File.Exists(path))
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(path);
            return doc;
        }
        // A missing file yields null, which FindNode accepts and returns null for.
        return null;
    }


    // Find the node.
    public static XmlNode FindNode(XmlDocument xml, string name)
    {
        if (xml == null)
        {
            return null;
        }

        string abs = "Attribute[@name='" + name + "']";
        return xml.FirstChild.SelectSingleNode(abs);
    }

    /// <summary>
    /// Reflection returns a value.
    /// </summary>
    public static object ReflectValue(Type type, string str)
    {
        if (type.Equals(typeof(string)))
        {
            return str;
        }
        else if (type.Equals(typeof(int)))
        {
            return int.Parse(str);
        }
        else if (type.Equals(typeof(float)))
        {
            // Invariant culture makes "1.5" parse the same on any device locale.
            return float.Parse(str, System.Globalization.CultureInfo.InvariantCulture);
        }
        else if (type.Equals(typeof(bool)))
        {
            return bool.Parse(str);
        }
        else if (type.Equals(typeof(ePlatform)))
        {
            return Enum.Parse(type , str);
        }
        // Types not listed above get the string back unchanged.
        return str;
    }

}
