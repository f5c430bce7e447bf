// Part of the Unity engine stand-in: the deep copy behind Object.Instantiate. The copied tree's
// components are field-by-field copies whose references into the original tree point into the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Transform TransformOf(Object o)
        {
            GameObject go = o as GameObject;
            if (go != null) return go.transform;
            Component c = o as Component;
            return c == null ? null : c.transform;
        }

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (srcGo == null && srcComp == null) return CloneAsset(original);
            if (srcGo == null) srcGo = srcComp.gameObject;

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(new RefComparer());
            GameObject copy = CopyTree(srcGo, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                Component c = pair.Key as Component;
                if (c != null && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            }
            copy.name = srcGo.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, worldPositionStays);
            Engine.AddToScene(copy);
            Engine.AwakeTree(copy);
            return srcComp == null ? copy : map[srcComp];
        }

        static Object CloneAsset(Object original)
        {
            MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
            // MemberwiseClone copies every field shallowly, private and non-serialized ones
            // included, so fields of reference type such as lists stay shared with the original,
            // unlike Unity, which builds the copy of a non-scene object from its serialized fields
            // only.
            Object copy = (Object)clone.Invoke(original, null);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject dst = new GameObject(src.name, false);
            dst.layer = src.layer;
            dst.m_ClickMethod = src.m_ClickMethod;
            if (!src.activeSelf) dst.SetActive(false);
            map[src] = dst;
            Transform st = src.transform, dt = dst.transform;
            map[st] = dt;
            dt.localPosition = st.localPosition;
            dt.localRotation = st.localRotation;
            dt.localScale = st.localScale;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.m_GameObject = dst;
                dst.m_Components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in st.m_Children)
            {
                GameObject cc = CopyTree(child.gameObject, map);
                cc.transform.m_Parent = dt;
                dt.m_Children.Add(cc.transform);
            }
            return dst;
        }

        // Copies what Unity serializes: public or [SerializeField] fields of serializable types;
        // the engine's own components keep all their fields. The rest keep their initial values.
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            bool engineType = src.GetType().Assembly == typeof(Object).Assembly;
            for (Type t = src.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                bool engineField = engineType || t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (engineField ? f.IsInitOnly : !IsSerialized(f)) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map));
                }
            }
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) return false;
            return IsSerializableType(f.FieldType);
        }

        static bool IsSerializableType(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(type)) return true;
            if (type.IsArray) return IsSerializableType(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return IsSerializableType(type.GetGenericArguments()[0]);
            if (type.IsValueType) return type.Assembly == typeof(Object).Assembly || type.IsSerializable;
            return type.IsSerializable && !type.IsGenericType && !typeof(Delegate).IsAssignableFrom(type);
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            Object o = value as Object;
            if (o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Type type = value.GetType();
            if (type.IsValueType || value is string) return value;
            Array array = value as Array;
            if (array != null)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(copy.GetValue(i), map), i);
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) copy.Add(CopyValue(item, map));
                return copy;
            }
            if (!type.IsSerializable || typeof(Delegate).IsAssignableFrom(type)) return value;
            object instance = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            // Every field of a nested serializable object is copied here, [NonSerialized] fields
            // and private fields without [SerializeField] included, unlike Unity, which copies
            // only the fields it serializes.
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(instance, CopyValue(f.GetValue(value), map));
            return instance;
        }

        class RefComparer : IEqualityComparer<Object>
        {
            public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(Object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }
    }
}
