// Part of the Unity engine stand-in: the legacy Animation component with its clips, states and
// events. Nothing is posed or drawn; a state's time runs on Time.time and ends at the clip's length.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public sealed class AnimationEvent
    {
        public float time { get; set; }
        public string functionName { get; set; }
        public string stringParameter { get; set; }
    }

    public sealed class AnimationClip : Object
    {
        readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();

        public AnimationClip() { }

        // A blank clip has no curves, so its length is whatever it was given (0 when missing art).
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }

        public AnimationEvent[] events
        {
            get { return m_Events.ToArray(); }
            set
            {
                m_Events.Clear();
                if (value != null) m_Events.AddRange(value);
            }
        }

        public void AddEvent(AnimationEvent evt)
        {
            int i = m_Events.Count;
            while (i > 0 && m_Events[i - 1].time > evt.time) i--;
            m_Events.Insert(i, evt);
        }
    }

    public sealed class AnimationState
    {
        float m_Time;
        float m_Since;
        internal bool m_Playing;

        internal AnimationState(string name, AnimationClip clip)
        {
            this.name = name;
            this.clip = clip;
        }

        public string name { get; private set; }
        public AnimationClip clip { get; private set; }
        public float length { get { return clip.length; } }
        public WrapMode wrapMode { get { return clip.wrapMode; } }

        // Seconds into the clip: runs on while the state plays.
        public float time
        {
            get { return m_Playing ? m_Time + (Time.time - m_Since) : m_Time; }
            set { m_Time = value; m_Since = Time.time; }
        }

        internal bool Ended
        {
            get { return m_Playing && (wrapMode == WrapMode.Default || wrapMode == WrapMode.Once) && time >= length; }
        }

        internal void Start(float at)
        {
            time = at;
            m_Playing = true;
        }

        internal void Stop()
        {
            m_Playing = false;
            time = 0f;
        }
    }

    public sealed class Animation : Behaviour
    {
        // The default clip and the clips the component holds (a view sets them by Resources path).
        AnimationClip m_Animation;
        AnimationClip[] m_Animations = new AnimationClip[0];
        // Playback state, not copied by Instantiate.
        readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
        readonly List<string> m_Queue = new List<string>();

        public AnimationState this[string name]
        {
            get
            {
                Advance();
                return State(name);
            }
        }

        public bool isPlaying
        {
            get
            {
                Advance();
                foreach (AnimationState s in m_States.Values)
                    if (s.m_Playing) return true;
                return false;
            }
        }

        public bool Play()
        {
            return m_Animation != null && Play(m_Animation.name);
        }

        // Plays the named clip and stops the others; a clip already playing is not rewound.
        public bool Play(string animation)
        {
            AnimationState state = State(animation);
            if (state == null)
            {
                Debug.LogWarning("The AnimationState '" + animation + "' could not be played because it couldn't be found on " + name);
                return false;
            }
            Advance();
            m_Queue.Clear();
            foreach (AnimationState s in m_States.Values)
                if (s != state && s.m_Playing) s.Stop();
            if (!state.m_Playing) state.Start(0f);
            return true;
        }

        // Plays the named clip once the ones playing now have ended.
        public AnimationState PlayQueued(string animation)
        {
            AnimationState state = State(animation);
            if (state == null) return null;
            if (isPlaying) m_Queue.Add(animation);
            else state.Start(0f);
            return state;
        }

        public void Stop()
        {
            m_Queue.Clear();
            foreach (AnimationState s in m_States.Values) s.Stop();
        }

        // Applies the current pose at once: there is no pose to apply.
        public void Sample() { }

        AnimationState State(string name)
        {
            AnimationState state;
            if (name == null) return null;
            if (m_States.TryGetValue(name, out state)) return state;
            AnimationClip found = null;
            if (m_Animation != null && m_Animation.name == name) found = m_Animation;
            foreach (AnimationClip c in m_Animations)
                if (found == null && c != null && c.name == name) found = c;
            if (found == null) return null;
            state = new AnimationState(name, found);
            m_States[name] = state;
            return state;
        }

        // Ends a clip that has run its length and starts the next queued one where it left off.
        void Advance()
        {
            AnimationState current = null;
            foreach (AnimationState s in m_States.Values)
                if (s.m_Playing) current = s;
            while (current != null && current.Ended)
            {
                float over = current.time - current.length;
                current.Stop();
                current = null;
                while (current == null && m_Queue.Count > 0)
                {
                    current = State(m_Queue[0]);
                    m_Queue.RemoveAt(0);
                }
                if (current != null) current.Start(over);
            }
        }
    }
}
