// Part of the Unity engine stand-in: the Java side of the Android player. Each Java class that the
// code calls is a handler registered here by class name; UnitySendMessage is how the Java side
// calls back into the game, delivered at the next frame as on Android.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class AndroidJavaRegistry
    {
        // What a handler returns for a method it does not know.
        public static readonly object NotHandled = new object();

        static readonly Dictionary<string, Func<string, object[], object>> s_Handlers = new Dictionary<string, Func<string, object[], object>>();
        static readonly Queue<string[]> s_Messages = new Queue<string[]>();

        // The handler gets each method name (or static field name) with its arguments and returns
        // the result; an AndroidJavaObject it returns stands for a Java object.
        public static void Register(string className, Func<string, object[], object> handler)
        {
            lock (s_Handlers) s_Handlers[className] = handler;
        }

        // The Java side's UnitySendMessage: GameObject.Find(name).SendMessage(method, message).
        public static void UnitySendMessage(string gameObjectName, string methodName, string message)
        {
            lock (s_Messages) s_Messages.Enqueue(new[] { gameObjectName, methodName, message ?? string.Empty });
        }

        // Called once a frame: delivers the messages the Java side sent since the last frame.
        internal static void DeliverMessages()
        {
            while (true)
            {
                string[] m;
                lock (s_Messages)
                {
                    if (s_Messages.Count == 0) return;
                    m = s_Messages.Dequeue();
                }
                GameObject target = GameObject.Find(m[0]);
                if (target == null) Debug.Log("UnitySendMessage: object " + m[0] + " not found");
                else target.SendMessage(m[1], m[2]);
            }
        }

        // A constructor call goes to the class's handler when it has one; it is not logged.
        internal static void Construct(string className, object[] args)
        {
            Func<string, object[], object> handler;
            lock (s_Handlers) s_Handlers.TryGetValue(className, out handler);
            if (handler != null) handler("<init>", args ?? new object[0]);
        }

        // A call that no handler knows is logged (class.method) and answers NotHandled.
        internal static object Dispatch(string className, string method, object[] args)
        {
            Func<string, object[], object> handler;
            lock (s_Handlers) s_Handlers.TryGetValue(className, out handler);
            object result = handler == null ? NotHandled : handler(method, args ?? new object[0]);
            if (result == NotHandled) Debug.Log(className + "." + method);
            return result;
        }
    }
}
