// Part of the Unity engine stand-in: renderers, MeshFilter and Mesh. A renderer keeps its enabled
// flag and materials and draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        bool m_Enabled = true;
        Material[] m_Materials = new Material[0];
        // The material copies this renderer made for itself through `material`; not copied by Instantiate.
        readonly List<Material> m_Owned = new List<Material>();

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                if (m_Materials.Length == 0) m_Materials = new Material[1];
                m_Materials[0] = value;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        // This renderer's own copy of its first material, made on first use.
        public Material material
        {
            get
            {
                Material m = sharedMaterial;
                if (m == null || m_Owned.Contains(m)) return m;
                Material copy = new Material(m);
                copy.name = m.name + " (Instance)";
                m_Owned.Add(copy);
                sharedMaterial = copy;
                return copy;
            }
            set { sharedMaterial = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class TrailRenderer : Renderer
    {
        // Removes the trail's points: none are kept.
        public void Clear() { }
    }

    public sealed class Mesh : Object
    {
        Vector2[] m_UV = new Vector2[0];

        public Mesh() { }

        internal Mesh(Mesh source)
        {
            name = source.name;
            m_UV = (Vector2[])source.m_UV.Clone();
        }

        public Vector2[] uv
        {
            get { return (Vector2[])m_UV.Clone(); }
            set { m_UV = value == null ? new Vector2[0] : (Vector2[])value.Clone(); }
        }
    }

    public sealed class MeshFilter : Component
    {
        Mesh m_Mesh;
        // The mesh copy this filter made for itself through `mesh`; not copied by Instantiate.
        readonly List<Mesh> m_Owned = new List<Mesh>();

        // This filter's own copy of its mesh, made on first use (a new empty mesh when it has none).
        public Mesh mesh
        {
            get
            {
                if (m_Mesh != null && m_Owned.Contains(m_Mesh)) return m_Mesh;
                Mesh copy = m_Mesh == null ? new Mesh() : new Mesh(m_Mesh);
                if (m_Mesh != null) copy.name = m_Mesh.name + " Instance";
                m_Owned.Add(copy);
                m_Mesh = copy;
                return copy;
            }
            set { m_Mesh = value; }
        }
    }
}
