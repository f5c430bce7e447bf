// Part of the Unity engine stand-in: colliders as axis-aligned boxes, Physics.Raycast against them,
// and trigger messages (OnTriggerEnter/OnTriggerExit) when two boxes start or stop overlapping.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Bounds
    {
        Vector3 m_Center;
        Vector3 m_Extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            m_Center = center;
            m_Extents = size * 0.5f;
        }

        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public Vector3 size { get { return m_Extents * 2f; } set { m_Extents = value * 0.5f; } }
        public Vector3 min { get { return m_Center - m_Extents; } }
        public Vector3 max { get { return m_Center + m_Extents; } }

        public bool Intersects(Bounds other)
        {
            Vector3 a0 = min, a1 = max, b0 = other.min, b1 = other.max;
            return a0.x <= b1.x && a1.x >= b0.x && a0.y <= b1.y && a1.y >= b0.y && a0.z <= b1.z && a1.z >= b0.z;
        }

        // Where the ray enters the box (negative when it starts inside).
        public bool IntersectRay(Ray ray, out float distance)
        {
            Vector3 o = ray.origin, d = ray.direction, lo = min, hi = max;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            distance = 0f;
            for (int axis = 0; axis < 3; axis++)
            {
                float oa = axis == 0 ? o.x : axis == 1 ? o.y : o.z;
                float da = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
                float la = axis == 0 ? lo.x : axis == 1 ? lo.y : lo.z;
                float ha = axis == 0 ? hi.x : axis == 1 ? hi.y : hi.z;
                if (Math.Abs(da) < 1e-12f)
                {
                    if (oa < la || oa > ha) return false;
                    continue;
                }
                float t0 = (la - oa) / da, t1 = (ha - oa) / da;
                if (t0 > t1) { float t = t0; t0 = t1; t1 = t; }
                near = Math.Max(near, t0);
                far = Math.Min(far, t1);
                if (near > far) return false;
            }
            if (far < 0f) return false;
            distance = near;
            return true;
        }
    }

    public class Collider : Component
    {
        bool m_Enabled = true;
        bool m_IsTrigger;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }

        // The box the collider fills in world space (rotation is not taken into account).
        public virtual Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }

        internal bool Live
        {
            get { return !m_Destroyed && m_Enabled && gameObject != null && gameObject.activeInHierarchy; }
        }
    }

    public sealed class BoxCollider : Collider
    {
        Vector3 m_Center = Vector3.zero;
        Vector3 m_Size = Vector3.one;

        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public Vector3 size { get { return m_Size; } set { m_Size = value; } }

        public override Bounds bounds
        {
            get
            {
                Vector3 s = Vector3.Scale(m_Size, transform.lossyScale);
                return new Bounds(transform.TransformPoint(m_Center), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        /// <summary>
        /// This is always the collider's own transform in this stub; Unity gives the transform of
        /// the Rigidbody the hit collider is attached to when it has one.
        /// </summary>
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        // Trigger pairs that overlapped at the last step, by their two instance ids.
        static readonly Dictionary<long, KeyValuePair<Collider, Collider>> s_Touching = new Dictionary<long, KeyValuePair<Collider, Collider>>();

        // The nearest collider box on the layers of layerMask that the ray enters within maxDistance;
        // a box the ray starts inside is not hit.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (Collider c in LiveColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Bounds b = c.bounds;
                float distance;
                if (!b.IntersectRay(ray, out distance) || distance < 0f || distance > maxDistance) continue;
                if (found && distance >= hitInfo.distance) continue;
                Vector3 point = ray.GetPoint(distance);
                hitInfo = new RaycastHit { point = point, normal = FaceNormal(b, point), distance = distance, collider = c };
                found = true;
            }
            return found;
        }

        // Called once a frame: sends OnTriggerEnter(other) to both objects of each pair of live
        // colliders, at least one a trigger, whose boxes begin to overlap, and OnTriggerExit(other)
        // when they part. A pair whose collider is gone or switched off is dropped silently.
        internal static void Step()
        {
            List<Collider> all = LiveColliders();
            Dictionary<long, KeyValuePair<Collider, Collider>> now = new Dictionary<long, KeyValuePair<Collider, Collider>>();
            Bounds[] boxes = new Bounds[all.Count];
            for (int i = 0; i < all.Count; i++) boxes[i] = all[i].bounds;
            for (int i = 0; i < all.Count; i++)
            {
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    // Pairs are formed here without checking for a Rigidbody; Unity sends trigger
                    // messages only when at least one of the two objects has a Rigidbody.
                    if (!a.isTrigger && !b.isTrigger) continue;
                    if (a.gameObject == b.gameObject || !boxes[i].Intersects(boxes[j])) continue;
                    now[Key(a, b)] = new KeyValuePair<Collider, Collider>(a, b);
                }
            }
            List<KeyValuePair<Collider, Collider>> entered = new List<KeyValuePair<Collider, Collider>>();
            List<KeyValuePair<Collider, Collider>> exited = new List<KeyValuePair<Collider, Collider>>();
            foreach (KeyValuePair<long, KeyValuePair<Collider, Collider>> pair in now)
                if (!s_Touching.ContainsKey(pair.Key)) entered.Add(pair.Value);
            HashSet<Collider> live = new HashSet<Collider>(all);
            foreach (KeyValuePair<long, KeyValuePair<Collider, Collider>> pair in s_Touching)
                if (!now.ContainsKey(pair.Key) && live.Contains(pair.Value.Key) && live.Contains(pair.Value.Value)) exited.Add(pair.Value);
            s_Touching.Clear();
            foreach (KeyValuePair<long, KeyValuePair<Collider, Collider>> pair in now) s_Touching.Add(pair.Key, pair.Value);
            foreach (KeyValuePair<Collider, Collider> pair in exited) Send("OnTriggerExit", pair.Key, pair.Value);
            foreach (KeyValuePair<Collider, Collider> pair in entered) Send("OnTriggerEnter", pair.Key, pair.Value);
        }

        static void Send(string message, Collider a, Collider b)
        {
            if (a.Live && b.Live) a.gameObject.SendMessage(message, b, SendMessageOptions.DontRequireReceiver);
            if (a.Live && b.Live) b.gameObject.SendMessage(message, a, SendMessageOptions.DontRequireReceiver);
        }

        static long Key(Collider a, Collider b)
        {
            long x = a.GetInstanceID(), y = b.GetInstanceID();
            return x < y ? (x << 32) | (uint)y : (y << 32) | (uint)x;
        }

        static List<Collider> LiveColliders()
        {
            List<Collider> list = new List<Collider>();
            foreach (Object o in Engine.FindObjectsOfType(typeof(Collider)))
            {
                Collider c = (Collider)o;
                if (c.Live) list.Add(c);
            }
            return list;
        }

        // The outward normal of the box face the point lies on.
        static Vector3 FaceNormal(Bounds b, Vector3 p)
        {
            Vector3 lo = b.min, hi = b.max;
            float[] gaps = { Math.Abs(p.x - lo.x), Math.Abs(p.x - hi.x), Math.Abs(p.y - lo.y), Math.Abs(p.y - hi.y), Math.Abs(p.z - lo.z), Math.Abs(p.z - hi.z) };
            Vector3[] normals = { -Vector3.right, Vector3.right, -Vector3.up, Vector3.up, -Vector3.forward, Vector3.forward };
            int best = 0;
            for (int i = 1; i < 6; i++) if (gaps[i] < gaps[best]) best = i;
            return normals[best];
        }
    }
}
