// Part of the Unity engine stand-in: builds a prefab from its view file (<path>.prefab.json):
// the object tree, each object's components by type name with the field values that differ from
// the default (numbers, strings, enums, vectors, references to other objects by path, arrays), and
// "onClick" naming the method that a tap calls on the nearest component up the tree that has it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class ViewLoader
    {
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        internal static GameObject Load(string file, string rootName)
        {
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
            {
                List<KeyValuePair<Component, JsonElement>> pending = new List<KeyValuePair<Component, JsonElement>>();
                GameObject root = Build(doc.RootElement, null, rootName, pending);
                foreach (KeyValuePair<Component, JsonElement> item in pending)
                    SetFields(item.Key, item.Value, root);
                return root;
            }
        }

        static GameObject Build(JsonElement node, Transform parent, string defaultName, List<KeyValuePair<Component, JsonElement>> pending)
        {
            JsonElement value;
            string name = node.TryGetProperty("name", out value) ? value.GetString() : defaultName;
            GameObject go = new GameObject(name, false);
            if (parent != null) go.transform.SetParent(parent, false);
            if (node.TryGetProperty("active", out value) && !value.GetBoolean()) go.SetActive(false);
            if (node.TryGetProperty("layer", out value)) go.layer = value.GetInt32();
            if (node.TryGetProperty("onClick", out value)) go.m_ClickMethod = value.GetString();
            if (node.TryGetProperty("position", out value)) go.transform.localPosition = (Vector3)Convert(value, typeof(Vector3), null);
            if (node.TryGetProperty("rotation", out value)) go.transform.localEulerAngles = (Vector3)Convert(value, typeof(Vector3), null);
            if (node.TryGetProperty("scale", out value)) go.transform.localScale = (Vector3)Convert(value, typeof(Vector3), null);
            if (node.TryGetProperty("components", out value))
            {
                foreach (JsonProperty comp in value.EnumerateObject())
                {
                    Type type = FindType(comp.Name);
                    if (type == null) throw new InvalidDataException("View " + name + ": no component type " + comp.Name);
                    Component c = go.AddComponent(type);
                    pending.Add(new KeyValuePair<Component, JsonElement>(c, comp.Value));
                }
            }
            if (node.TryGetProperty("children", out value))
                foreach (JsonElement child in value.EnumerateArray())
                    Build(child, go.transform, "GameObject", pending);
            return go;
        }

        internal static Type FindType(string name)
        {
            Type type;
            if (s_Types.TryGetValue(name, out type)) return type;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = assembly.GetType(name, false);
                if (t == null)
                {
                    try
                    {
                        foreach (Type candidate in assembly.GetTypes())
                            if (candidate.Name == name && typeof(Component).IsAssignableFrom(candidate)) { t = candidate; break; }
                    }
                    catch (ReflectionTypeLoadException) { }
                }
                if (t != null) { type = t; break; }
            }
            s_Types[name] = type;
            return type;
        }

        static void SetFields(object target, JsonElement fields, GameObject root)
        {
            foreach (JsonProperty field in fields.EnumerateObject())
            {
                MemberInfo member = FindMember(target.GetType(), field.Name);
                if (member == null) throw new InvalidDataException(target.GetType().Name + " has no field " + field.Name);
                FieldInfo f = member as FieldInfo;
                if (f != null) f.SetValue(target, Convert(field.Value, f.FieldType, root));
                else
                {
                    PropertyInfo p = (PropertyInfo)member;
                    p.SetValue(target, Convert(field.Value, p.PropertyType, root));
                }
            }
        }

        static MemberInfo FindMember(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, flags);
                if (f != null) return f;
                PropertyInfo p = t.GetProperty(name, flags);
                if (p != null && p.CanWrite) return p;
            }
            return null;
        }

        static object Convert(JsonElement value, Type type, GameObject root)
        {
            if (value.ValueKind == JsonValueKind.Null) return null;
            if (type == typeof(string)) return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
            if (type == typeof(bool)) return value.GetBoolean();
            if (type.IsEnum)
                return value.ValueKind == JsonValueKind.String ? Enum.Parse(type, value.GetString()) : Enum.ToObject(type, value.GetInt64());
            if (type.IsPrimitive) return System.Convert.ChangeType(value.GetDouble(), type, CultureInfo.InvariantCulture);
            if (typeof(Object).IsAssignableFrom(type)) return Reference(value.GetString(), type, root);
            if (type.IsArray)
            {
                Type element = type.GetElementType();
                List<object> items = new List<object>();
                foreach (JsonElement item in value.EnumerateArray()) items.Add(Convert(item, element, root));
                Array array = Array.CreateInstance(element, items.Count);
                for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (JsonElement item in value.EnumerateArray()) list.Add(Convert(item, type.GetGenericArguments()[0], root));
                return list;
            }
            if (value.ValueKind == JsonValueKind.Array)
            {
                // Vectors, colours and quaternions are written as arrays of numbers.
                List<object> numbers = new List<object>();
                foreach (JsonElement item in value.EnumerateArray()) numbers.Add((float)item.GetDouble());
                foreach (ConstructorInfo ctor in type.GetConstructors())
                {
                    ParameterInfo[] ps = ctor.GetParameters();
                    if (ps.Length == numbers.Count && Array.TrueForAll(ps, p => p.ParameterType == typeof(float)))
                        return ctor.Invoke(numbers.ToArray());
                }
                throw new InvalidDataException("No constructor of " + type.Name + " takes " + numbers.Count + " numbers");
            }
            object instance = Activator.CreateInstance(type, true);
            SetFields(instance, value, root);
            return instance;
        }

        // A reference by path from the view's root ("" is the root itself); other assets by
        // their Resources path.
        static object Reference(string path, Type type, GameObject root)
        {
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
                return Resources.Load(path, type);
            Transform t = path == "" || path == "." ? root.transform : root.transform.Find(path);
            if (t == null) throw new InvalidDataException("View " + root.name + ": no object at " + path);
            if (type == typeof(GameObject)) return t.gameObject;
            Component c = t.gameObject.GetComponent(type);
            if (c == null) throw new InvalidDataException("View " + root.name + ": no " + type.Name + " at " + path);
            return c;
        }
    }
}
