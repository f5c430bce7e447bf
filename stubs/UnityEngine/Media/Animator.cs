// Part of the Unity engine stand-in: Animator and its controllers and state behaviours. There is no
// state machine: the Animator keeps its parameters and the state the code last played per layer.
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
        public RuntimeAnimatorController() { }
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        readonly Dictionary<string, AnimationClip> m_Overrides = new Dictionary<string, AnimationClip>();

        public AnimatorOverrideController() { }

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        // The clip that replaces the named one (null when none does).
        public AnimationClip this[string name]
        {
            get
            {
                AnimationClip clip;
                return m_Overrides.TryGetValue(name, out clip) ? clip : null;
            }
            set { m_Overrides[name] = value; }
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string m_Name;
        readonly float m_NormalizedTime;

        internal AnimatorStateInfo(string name, float normalizedTime)
        {
            m_Name = name;
            m_NormalizedTime = normalizedTime;
        }

        public float normalizedTime { get { return m_NormalizedTime; } }

        // The state's own name, or its path through the base layer.
        public bool IsName(string name)
        {
            return !string.IsNullOrEmpty(m_Name) && (name == m_Name || name == "Base Layer." + m_Name);
        }
    }

    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class Animator : Behaviour
    {
        RuntimeAnimatorController m_Controller;
        // The state a layer is in before the code plays one (the controller's default state).
        string m_EntryState;
        float m_Speed = 1f;
        // Runtime values, not copied by Instantiate.
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        readonly Dictionary<string, int> m_Ints = new Dictionary<string, int>();
        readonly Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
        readonly Dictionary<int, AnimatorStateInfo> m_Layers = new Dictionary<int, AnimatorStateInfo>();

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return m_Controller; }
            set { m_Controller = value; }
        }

        public float speed
        {
            get { return m_Speed; }
            set { m_Speed = value; }
        }

        public void SetFloat(string name, float value) { m_Floats[name] = value; }
        public void SetInteger(string name, int value) { m_Ints[name] = value; }
        public void SetBool(string name, bool value) { m_Bools[name] = value; }
        // A trigger stays set: there is no transition to consume it.
        public void SetTrigger(string name) { m_Bools[name] = true; }

        public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }

        // Enters the state; without a normalized time a state already playing keeps its time.
        public void Play(string stateName, int layer, float normalizedTime)
        {
            int index = layer < 0 ? 0 : layer;
            AnimatorStateInfo current = GetCurrentAnimatorStateInfo(index);
            float time = normalizedTime;
            if (float.IsNegativeInfinity(time)) time = current.IsName(stateName) ? current.normalizedTime : 0f;
            m_Layers[index] = new AnimatorStateInfo(stateName, time);
        }

        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo info;
            if (m_Layers.TryGetValue(layerIndex, out info)) return info;
            return new AnimatorStateInfo(layerIndex == 0 ? m_EntryState : null, 0f);
        }
    }
}
