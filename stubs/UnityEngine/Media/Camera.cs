// Part of the Unity engine stand-in: Camera, a component that keeps its settings and renders nothing.
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        float[] m_LayerCullDistances = new float[32];

        public float depth { get; set; }

        public float[] layerCullDistances
        {
            get { return (float[])m_LayerCullDistances.Clone(); }
            set { m_LayerCullDistances = value == null ? new float[32] : (float[])value.Clone(); }
        }
    }
}
