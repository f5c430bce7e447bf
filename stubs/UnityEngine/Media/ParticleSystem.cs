// Part of the Unity engine stand-in: ParticleSystem, which emits nothing and keeps whether it plays.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        bool m_PlayOnAwake = true;
        // Set by Play and Stop; until then the system plays if it plays on awake.
        bool? m_Playing;

        public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }

        public bool isPlaying
        {
            get { return gameObject != null && gameObject.activeInHierarchy && (m_Playing ?? m_PlayOnAwake); }
        }

        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (ParticleSystem p in Systems(withChildren)) p.m_Playing = true; }

        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { foreach (ParticleSystem p in Systems(withChildren)) p.m_Playing = false; }

        // Removes the live particles: there are none to remove.
        public void Clear() { }
        public void Clear(bool withChildren) { }

        ParticleSystem[] Systems(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        }
    }
}
