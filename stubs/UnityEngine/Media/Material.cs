// Part of the Unity engine stand-in: Material and Shader. A material keeps the shader and the
// property values set on it; colours and vectors share one store, as in Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        static readonly Dictionary<string, float> s_GlobalFloats = new Dictionary<string, float>();

        Shader() { }

        /// <summary>
        /// Always true in this stub; Unity reports whether the shader can run on the current
        /// hardware.
        /// </summary>
        public bool isSupported { get { return true; } }

        // The shader of that name: every name stands for a blank shader, made once.
        public static Shader Find(string name)
        {
            if (name == null) return null;
            Shader shader;
            // Any name not seen before yields a new blank shader here, whereas Unity's Shader.Find
            // returns null for a shader it cannot find.
            if (!s_Shaders.TryGetValue(name, out shader))
            {
                shader = new Shader();
                shader.name = name;
                s_Shaders[name] = shader;
            }
            return shader;
        }

        public static void SetGlobalFloat(string name, float value) { s_GlobalFloats[name] = value; }
    }

    public sealed class Material : Object
    {
        readonly Dictionary<string, Vector4> m_Vectors = new Dictionary<string, Vector4>();
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

        Material() { }

        public Material(Shader shader)
        {
            this.shader = shader;
            name = string.Empty;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            foreach (KeyValuePair<string, Vector4> p in source.m_Vectors) m_Vectors[p.Key] = p.Value;
            foreach (KeyValuePair<string, float> p in source.m_Floats) m_Floats[p.Key] = p.Value;
            foreach (KeyValuePair<string, Texture> p in source.m_Textures) m_Textures[p.Key] = p.Value;
        }

        public Shader shader { get; set; }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public void SetColor(string name, Color value) { m_Vectors[name] = new Vector4(value.r, value.g, value.b, value.a); }
        public Color GetColor(string name) { Vector4 v = GetVector(name); return new Color(v.x, v.y, v.z, v.w); }

        public void SetVector(string name, Vector4 value) { m_Vectors[name] = value; }
        public Vector4 GetVector(string name) { Vector4 v; return m_Vectors.TryGetValue(name, out v) ? v : new Vector4(0f, 0f, 0f, 0f); }

        public void SetFloat(string name, float value) { m_Floats[name] = value; }

        public void SetTexture(string name, Texture value) { m_Textures[name] = value; }
        public Texture GetTexture(string name) { Texture t; return m_Textures.TryGetValue(name, out t) ? t : null; }
    }
}
