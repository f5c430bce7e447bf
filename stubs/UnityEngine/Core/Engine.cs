// Part of the Unity engine stand-in: the player loop. It keeps the scene's objects, calls the
// lifecycle methods by name as Unity does (Awake, OnEnable, Start, Update, LateUpdate, OnDisable,
// OnDestroy), runs coroutines and Invoke calls, and destroys objects at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        static readonly List<Component> s_Behaviours = new List<Component>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeCall> s_Invokes = new List<InvokeCall>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();

        class InvokeCall
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public float repeat;
        }

        internal static void Register(GameObject go) { s_GameObjects.Add(go); }
        internal static void Unregister(GameObject go) { s_GameObjects.Remove(go); }

        internal static IEnumerable<GameObject> AllGameObjects() { return s_GameObjects.ToArray(); }

        internal static bool IsInScene(GameObject go)
        {
            return go != null && !go.m_IsAsset;
        }

        // ---- messages found by name ----

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            string key = type.FullName + ":" + name + ":" + argCount;
            MethodInfo found;
            if (s_Methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (n == argCount || (argCount == 1 && n == 0)) { found = m; break; }
                }
                if (found != null) break;
            }
            s_Methods[key] = found;
            return found;
        }

        static object Call(Component c, MethodInfo m, object arg)
        {
            try
            {
                object[] args = m.GetParameters().Length == 0 ? null : new object[] { arg };
                return m.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        // Calls a lifecycle or message method when the component has one; a method that returns
        // an IEnumerator starts as a coroutine, as Start can in Unity.
        internal static bool InvokeMessage(Component c, string name, object arg)
        {
            MethodInfo m = FindMethod(c.GetType(), name, arg == null ? 0 : 1);
            if (m == null && arg == null) m = FindMethod(c.GetType(), name, 1);
            if (m == null) return false;
            object result = Call(c, m, arg);
            IEnumerator routine = result as IEnumerator;
            if (routine != null && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, routine);
            return true;
        }

        internal static IEnumerator CallForEnumerator(MonoBehaviour c, string name, object arg)
        {
            MethodInfo m = FindMethod(c.GetType(), name, arg == null ? 0 : 1);
            return m == null ? null : Call(c, m, arg) as IEnumerator;
        }

        static void Lifecycle(Component c, string name)
        {
            if (c is MonoBehaviour) InvokeMessage(c, name, null);
        }

        // ---- activation ----

        internal static void OnComponentAdded(Component c)
        {
            if (!IsInScene(c.gameObject)) return;
            if (!(c is Behaviour)) return;
            s_Behaviours.Add(c);
            if (c.gameObject.activeInHierarchy) Activate(c);
        }

        static void Activate(Component c)
        {
            if (!c.m_Awoken)
            {
                c.m_Awoken = true;
                Lifecycle(c, "Awake");
            }
            if (!c.m_Destroyed && ((Behaviour)c).enabled && !c.m_OnEnableCalled && c.gameObject.activeInHierarchy)
            {
                c.m_OnEnableCalled = true;
                Lifecycle(c, "OnEnable");
            }
        }

        static void Deactivate(Component c)
        {
            if (c.m_OnEnableCalled)
            {
                c.m_OnEnableCalled = false;
                Lifecycle(c, "OnDisable");
            }
        }

        internal static void OnActiveChanged(GameObject go, bool active)
        {
            if (!IsInScene(go)) return;
            List<Component> list = new List<Component>();
            CollectBehaviours(go, list);
            foreach (Component c in list)
            {
                if (c.m_Destroyed) continue;
                if (active)
                {
                    if (c.gameObject.activeInHierarchy) Activate(c);
                }
                else
                {
                    Deactivate(c);
                    if (c is MonoBehaviour) StopAllCoroutines((MonoBehaviour)c);
                }
            }
        }

        static void CollectBehaviours(GameObject go, List<Component> list)
        {
            foreach (Component c in go.m_Components)
                if (c is Behaviour) list.Add(c);
            foreach (Transform child in go.transform.m_Children)
                CollectBehaviours(child.gameObject, list);
        }

        internal static void OnEnabledChanged(Behaviour b, bool enabled)
        {
            if (!IsInScene(b.gameObject) || !b.gameObject.activeInHierarchy) return;
            if (enabled) Activate(b);
            else Deactivate(b);
        }

        // Objects made by Instantiate or loaded into the scene get their Awake and OnEnable here.
        internal static void AddToScene(GameObject go)
        {
            go.m_IsAsset = false;
            Register(go);
            foreach (Transform child in go.transform.m_Children)
                AddToScene(child.gameObject);
        }

        internal static void AwakeTree(GameObject go)
        {
            List<Component> list = new List<Component>();
            CollectBehaviours(go, list);
            foreach (Component c in list)
            {
                s_Behaviours.Add(c);
                c.m_Awoken = false;
                c.m_Started = false;
                c.m_OnEnableCalled = false;
            }
            foreach (Component c in list)
                if (!c.m_Destroyed && c.gameObject.activeInHierarchy) Activate(c);
        }

        // ---- destroying ----

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                List<Component> list = new List<Component>();
                CollectBehaviours(go, list);
                foreach (Component c in list) Deactivate(c);
                foreach (Component c in go.m_Components.ToArray())
                    DestroyComponent(c, true);
                go.m_Destroyed = true;
                go.OnDestroyed();
                return;
            }
            Component comp = obj as Component;
            if (comp != null)
            {
                if (comp is Transform) { DestroyNow(comp.gameObject); return; }
                DestroyComponent(comp, false);
                return;
            }
            obj.m_Destroyed = true;
        }

        internal static void DestroyComponent(Component c, bool keepInList)
        {
            if (c.m_Destroyed) return;
            Deactivate(c);
            if (c is MonoBehaviour)
            {
                StopAllCoroutines((MonoBehaviour)c);
                CancelInvoke((MonoBehaviour)c, null);
                if (c.m_Awoken) Lifecycle(c, "OnDestroy");
            }
            c.m_Destroyed = true;
            s_Behaviours.Remove(c);
            if (!keepInList) c.OnDestroyed();
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            return StartCoroutine(owner, routine, null);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            Coroutine co = new Coroutine(owner, routine, methodName);
            if (owner.m_Destroyed || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                co.m_Done = true;
                return co;
            }
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            while (!co.m_Done)
            {
                if (co.m_Stack.Count == 0) { Finish(co); return; }
                IEnumerator top = co.m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(co);
                    return;
                }
                if (co.m_Done) return;
                if (!more) { co.m_Stack.Pop(); continue; }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null) { co.m_Stack.Push(nested); continue; }
                co.m_Waiting = y;
                co.m_YieldFrame = Time.frameCount;
                WaitForSeconds wait = y as WaitForSeconds;
                if (wait != null) co.m_WaitUntil = Time.time + wait.m_Seconds;
                return;
            }
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            s_Coroutines.Remove(co);
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object y = co.m_Waiting;
            if (y is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (co.m_YieldFrame >= Time.frameCount) return false;
            if (y is WaitForSeconds) return Time.time >= co.m_WaitUntil - 0.0001f;
            Coroutine other = y as Coroutine;
            if (other != null) return other.m_Done;
            AsyncOperation op = y as AsyncOperation;
            if (op != null) return op.isDone;
            // Any other yielded value resumes on the next frame, after Update. There is no wait
            // tied to a physics step here.
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done || !Ready(co, endOfFrame)) continue;
                Step(co);
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (co.m_Owner == owner && co.m_Root == routine) Finish(co);
        }

        internal static void StopCoroutine(MonoBehaviour owner, Coroutine routine)
        {
            if (routine != null && routine.m_Owner == owner) Finish(routine);
        }

        internal static void StopCoroutine(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (co.m_Owner == owner && co.m_MethodName == methodName) Finish(co);
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (ReferenceEquals(co.m_Owner, owner)) Finish(co);
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            s_Invokes.Add(new InvokeCall { owner = owner, method = method, due = Time.time + delay, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
        }

        static void RunInvokes()
        {
            foreach (InvokeCall call in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(call) || Time.time < call.due - 0.0001f) continue;
                if (call.repeat > 0f) call.due += call.repeat;
                else s_Invokes.Remove(call);
                if (call.owner.m_Destroyed) { s_Invokes.Remove(call); continue; }
                // When the named method does not exist, InvokeMessage returns false and nothing is
                // logged. Unity logs an error for an Invoke it cannot call.
                InvokeMessage(call.owner, call.method, null);
            }
        }

        // ---- the frame ----

        internal static void Frame()
        {
            Time.Advance();
            AndroidJavaRegistry.DeliverMessages();
            // FixedUpdate is never sent by this loop, even though Physics.Step runs once per
            // frame. Unity calls FixedUpdate on behaviours at its own fixed time step.
            Physics.Step();
            foreach (Component c in s_Behaviours.ToArray())
            {
                if (c.m_Started || c.m_Destroyed || !((Behaviour)c).isActiveAndEnabled) continue;
                c.m_Started = true;
                Lifecycle(c, "Start");
            }
            Component[] started = s_Behaviours.FindAll(c => c.m_Started).ToArray();
            foreach (Component c in started)
                if (!c.m_Destroyed && ((Behaviour)c).isActiveAndEnabled) Lifecycle(c, "Update");
            RunInvokes();
            RunCoroutines(false);
            foreach (Component c in started)
                if (!c.m_Destroyed && ((Behaviour)c).isActiveAndEnabled) Lifecycle(c, "LateUpdate");
            RunCoroutines(true);
            Input.EndFrame();
            foreach (KeyValuePair<Object, float> item in s_DestroyQueue.ToArray())
            {
                if (Time.time < item.Value - 0.0001f) continue;
                s_DestroyQueue.Remove(item);
                DestroyNow(item.Key);
            }
        }

        internal static void Pause(bool pause)
        {
            foreach (Component c in s_Behaviours.ToArray())
                if (!c.m_Destroyed && c is MonoBehaviour && c.gameObject.activeInHierarchy)
                    InvokeMessage(c, "OnApplicationPause", pause);
        }

        // ---- finding ----

        internal static GameObject FindGameObject(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in s_GameObjects)
                {
                    if (go.transform.parent != null || go.name != rootName || !go.activeInHierarchy) continue;
                    if (slash < 0) return go;
                    Transform t = go.transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in s_GameObjects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal static IEnumerable<Object> FindObjectsOfType(Type type)
        {
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) { yield return go; continue; }
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        // Drops every object, coroutine and pending call: a fresh scene.
        internal static void Clear()
        {
            // Everything is dropped without any OnDisable or OnDestroy calls. In Unity, unloading
            // a scene sends those messages to its behaviours.
            s_GameObjects.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_DestroyQueue.Clear();
        }
    }
}
