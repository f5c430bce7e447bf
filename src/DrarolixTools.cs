/*
 * Collects small helpers: a cached child-component lookup, protobuf-net byte-array serialization,
 * and XOR masking of ints and of floats scaled by 1000. LIntArr and LFloatArr use the masking so
 * their values sit in memory, and in their serialized field, only in masked form. They unmask on
 * every read and remask on every write. IntArr, StringArr and floatArr share the semicolon-text
 * constructor, the bounds-tolerant indexer and Add, but store plain values. The parameterless
 * constructors leave the list unassigned, so the list must be filled before Length, the indexer or
 * Add is used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ProtoBuf;
using UnityEngine;

public class DrarolixTools
{
    /// <summary>
    /// These are the XOR masks for ints and for scaled floats; changing either makes previously
    /// masked data, including serialized LIntArr and LFloatArr contents, read back wrong.
    /// </summary>
    private static int EnCodeKey = 155096356;
    private static int fEnCodeKey = 139150;
    /// <summary>
    /// 查找子节点对象: 缓存机制
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="parent"></param>
    /// <param name="name"></param>
    /// <param name="child"></param>
    public static void FindObject<T>(Transform parent, string name, ref T child) where T : Component
    {
        // A child that is already assigned is kept, so repeat calls cost only a null check; if the
        // lookup fails, the miss is logged and child is left as it was.
        if (child != null)
        {
            return;
        }

        Transform tfNew = parent.Find(name);
        if (tfNew == null)
        {
            Debug.LogError("-------------FindObject-------:无法加载：" + name);
            return;
        }

        // This is null when the found object lacks a T component.
        child = tfNew.gameObject.GetComponent<T>();
    }

    //序列化对象
    public static byte[] SerializeObject<T>(object obj) where T: class
    {
        // Null input yields null rather than an empty array.
        if (obj == null)
        {
            return null;
        }
        MemoryStream memStream = new MemoryStream();
        Serializer.Serialize<object>(memStream, obj);
        byte[] arrBytes = memStream.ToArray();
        memStream.Close();
        return arrBytes;
    }

    // 反序列化对象
    public static T DeserializeObject<T>(byte[] bytes) where T : class
    {
        // Null bytes yield null; otherwise the whole array is read as one T.
        T model = null;
        if (bytes == null)
        {
            return model;
        }

        MemoryStream memStream = new MemoryStream(bytes);
        model = Serializer.Deserialize<T>(memStream);
        memStream.Close();
        return model;
    }

    public static float EnValue(float value)
    {
        // Scaling by 1000 and truncating toward zero keeps three decimals, so 1.2345f becomes 1234
        // before masking. The masked int converts to float exactly only while it fits float's
        // 24-bit mantissa, roughly for magnitudes under 16777.
        float temp = value * 1000;
        int result = (int)temp ^ fEnCodeKey;
        return (float)result;
    }

    public static float DesValue(float value)
    {
        int tem = (int)value ^ fEnCodeKey;

        // A raw 0 input, such as a default element, unmasks to the key, so it is reported as 0f
        // instead of key/1000.
        if (tem == fEnCodeKey)
        {
            return 0.0f;
        }
        return (float)tem / 1000f;
    }

    public static int EnValue(int value)
    {
        // XOR is its own inverse, so DesValue(EnValue(x)) equals x for every int except x equal to
        // EnCodeKey, which masks to 0 and reads back as 0.
        return value ^ EnCodeKey;
    }

    public static int DesValue(int value)
    {
        int tem = value ^ EnCodeKey;

        if (tem == EnCodeKey)
        {
            return 0;
        }

        return tem;
    }
}

[ProtoContract]
public class LIntArr
{
    [ProtoMember(1)]
    private List<int> values;

    public LIntArr(string txt)
    {
        values = new List<int>();
        // Every semicolon-separated token must parse as an int; an empty string or a trailing
        // semicolon yields an empty token, and int.Parse throws on it.
        string[] arr = txt.Split(';');
        foreach (var str in arr)
        {
            Add(int.Parse(str));
        }
    }
    public LIntArr()
    {

    }

    public int Length
    {
        get
        {
            return values.Count;
        }
    }

    public int this[int index]
    {
        get
        {
            // Out-of-range reads return 0 and out-of-range writes are ignored instead of throwing;
            // each access costs one XOR.
            if (index < 0 || index >= values.Count)
            {
                return 0;
            }

            return DrarolixTools.DesValue(values[index]);
        }
        set
        {
            if (index >= 0 && index < values.Count)
            {
                values[index] = DrarolixTools.EnValue(value);
            }
        }
    }

    public void Add(int value)
    {
        values.Add(DrarolixTools.EnValue(value));
    }
}

[ProtoContract]
public class LFloatArr
{
    [ProtoMember(1)]
    private List<float> values;

    public LFloatArr()
    {

    }

    public LFloatArr(string txt)
    {
        values = new List<float>();
        string[] arr = txt.Split(';');
        foreach (var str in arr)
        {
            // Tokens parse with the invariant culture's decimal separator.
            Add(float.Parse(str, CultureInfo.InvariantCulture));
        }
    }

    public int Length
    {
        get
        {
            return values.Count;
        }
    }

    public void Add(float value)
    {
        values.Add(DrarolixTools.EnValue(value));
    }

    public float this[int index]
    {
        get
        {
            if (index < 0 || index >= values.Count)
            {
                return 0.0f;
            }

            return DrarolixTools.DesValue(values[index]);
        }
        set
        {
            if (index >= 0 && index < values.Count)
            {
                values[index] = DrarolixTools.EnValue(value);
            }
        }
    }
}

[ProtoContract]
public class IntArr
{
	[ProtoMember(1)]
	private List<int> values;

	public IntArr (string txt)
	{
		values = new List<int> ();
		string[] arr = txt.Split (';');
		foreach (var str in arr)
		{
			Add(int.Parse(str));
		}
	}
    public IntArr()
    {
        
    }

	public int Length {
		get {
			return values.Count;
		}
	}

	public int this [int index] {
		get {
			// Same bounds handling as LIntArr, but values are stored as given.
			if (index < 0 || index >= values.Count) {
				return 0;
			}

			return values [index];
		}
		set {
			if (index >= 0 && index < values.Count) {
				values [index] = value;
			}
		}
	}

	public void Add(int value) {
		values.Add (value);
	}
}


[ProtoContract]
public class StringArr
{
	[ProtoMember(1)]
	private List<string> values;
	
	public StringArr(string txt)
	{
		values = new List<string>();
		// Empty tokens are kept, so "a;;b" gives three entries; out-of-range reads return
		// string.Empty.
		string[] arr = txt.Split(';');
		foreach (var str in arr)
		{
			Add(str);
		}
	}
    public StringArr()
    {
        
    }

	public int Length
	{
		get
		{
			return values.Count;
		}
	}
	
	public string this[int index]
	{
		get
		{
			if (index < 0 || index >= values.Count)
			{
				return string.Empty;
			}
			
			return values[index];
		}
		set
		{
			if (index >= 0 && index < values.Count)
			{
				values[index] = value;
			}
		}
	}
	
	public void Add(string value) {
		values.Add (value);
	}
}


[ProtoContract]
public class floatArr
{
	[ProtoMember(1)]
	private List<float> values;
	
	public floatArr(string txt)
	{
		values = new List<float>();
		string[] arr = txt.Split(';');
		foreach (var str in arr)
		{
			Add(str);
		}
	}
    public floatArr()
    {
        
    }

	public int Length
	{
		get
		{
			return values.Count;
		}
	}
	
	public float this[int index]
	{
		get
		{
			if (index < 0 || index >= values.Count)
			{
				return 0.0f;
			}
			
			return values[index];
		}
		set
		{
			if (index >= 0 && index < values.Count)
			{
				values[index] = value;
			}
		}
	}
	
	public void Add(string value) 
    {
        float floatValue = 0.0f;
        // Tokens that fail to parse are dropped, so "1;x;2" stores [1, 2], and later indexes shift
        // down.
        if(float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out floatValue))
        {
            values.Add(floatValue);
        }
	}
}
