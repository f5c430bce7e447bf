/*
 * A Dictionary that XmlSerializer can write and read back: each entry becomes an <item> element
 * holding a <key> and a <value>, each written by XmlSerializer for its own type. The save objects
 * (SaveAble) keep their maps in it.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

[XmlRoot("dictionary")]
public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
{
    private const string ItemTag = "item";
    private const string KeyTag = "key";
    private const string ValueTag = "value";

    public SerializableDictionary()
    {
    }

    public XmlSchema GetSchema()
    {
        return null;
    }

    public void ReadXml(XmlReader reader)
    {
        XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
        XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

        bool wasEmpty = reader.IsEmptyElement;
        reader.Read();
        if (wasEmpty)
        {
            return;
        }

        reader.MoveToContent();
        while (reader.NodeType != XmlNodeType.EndElement && reader.NodeType != XmlNodeType.None)
        {
            reader.ReadStartElement(ItemTag);

            reader.ReadStartElement(KeyTag);
            TKey key = (TKey)keySerializer.Deserialize(reader);
            reader.ReadEndElement();

            reader.ReadStartElement(ValueTag);
            TValue value = (TValue)valueSerializer.Deserialize(reader);
            reader.ReadEndElement();

            // A repeated key keeps the last value rather than failing the whole file.
            this[key] = value;

            reader.ReadEndElement();
            reader.MoveToContent();
        }
        reader.ReadEndElement();
    }

    public void WriteXml(XmlWriter writer)
    {
        XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
        XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

        foreach (KeyValuePair<TKey, TValue> pair in this)
        {
            writer.WriteStartElement(ItemTag);

            writer.WriteStartElement(KeyTag);
            keySerializer.Serialize(writer, pair.Key);
            writer.WriteEndElement();

            writer.WriteStartElement(ValueTag);
            valueSerializer.Serialize(writer, pair.Value);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }
    }
}
