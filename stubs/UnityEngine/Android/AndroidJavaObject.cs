// Part of the Unity engine stand-in: AndroidJavaObject and AndroidJavaClass. Calls go by Java class
// and method name to the Java-side handlers registered in AndroidJavaRegistry.
using System;
using System.Globalization;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string m_ClassName;

        // A new Java object: the class's handler, if there is one, gets the call "<init>" with the
        // arguments. A handler may also return one of these to stand for a Java object it holds.
        public AndroidJavaObject(string className, params object[] args) : this(className, true)
        {
            AndroidJavaRegistry.Construct(className, args);
        }

        // The class itself, made without a constructor call.
        internal AndroidJavaObject(string className, bool isClass)
        {
            m_ClassName = className;
        }

        public void Call(string methodName, params object[] args) { AndroidJavaRegistry.Dispatch(m_ClassName, methodName, args); }

        public T Call<T>(string methodName, params object[] args) { return As<T>(AndroidJavaRegistry.Dispatch(m_ClassName, methodName, args)); }

        public void CallStatic(string methodName, params object[] args) { AndroidJavaRegistry.Dispatch(m_ClassName, methodName, args); }

        public T CallStatic<T>(string methodName, params object[] args) { return As<T>(AndroidJavaRegistry.Dispatch(m_ClassName, methodName, args)); }

        // A static field's value: the class's handler gets the field name with no arguments.
        public T GetStatic<T>(string fieldName) { return As<T>(AndroidJavaRegistry.Dispatch(m_ClassName, fieldName, new object[0])); }

        public void Dispose() { }

        static T As<T>(object value)
        {
            if (value == null || value == AndroidJavaRegistry.NotHandled) return default(T);
            if (value is T) return (T)value;
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(typeof(T)))
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            throw new InvalidCastException("Java returned " + value.GetType().Name + ", not " + typeof(T).Name);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true) { }
    }
}

namespace UnityEngine
{
    // The JNI helper: this process has no Java VM threads to attach.
    public static class AndroidJNI
    {
        public static int AttachCurrentThread() { return 0; }
    }
}
