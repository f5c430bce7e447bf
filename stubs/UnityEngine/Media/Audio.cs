// Part of the Unity engine stand-in: AudioClip and AudioSource. No sound is made; a source plays
// its clip for the clip's length (scaled by pitch) in unscaled time, or until stopped when looping.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        AudioClip() { }

        // A blank clip has no samples, so its length is whatever it was given (0 when missing art).
        public float length { get; set; }
    }

    public sealed class AudioSource : Behaviour
    {
        AudioClip m_Clip;
        bool m_Playing;
        float m_StartedAt;

        public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;

        public bool isPlaying
        {
            get
            {
                if (!m_Playing || m_Clip == null || !isActiveAndEnabled) return false;
                if (loop) return true;
                return (Time.unscaledTime - m_StartedAt) * Mathf.Abs(pitch) < m_Clip.length;
            }
        }

        public void Play()
        {
            m_Playing = m_Clip != null;
            m_StartedAt = Time.unscaledTime;
        }

        public void Stop() { m_Playing = false; }
    }
}
