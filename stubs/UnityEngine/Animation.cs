// Stand-in for the Unity engine's animation and effects (Animator, AnimatorStateInfo,
// StateMachineBehaviour, AnimationClip, ParticleSystem): they keep the state that is set on them;
// nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        private readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        private readonly HashSet<string> triggers = new HashSet<string>();
        private int stateHash;

        public static int StringToHash(string name)
        {
            unchecked
            {
                int hash = (int)2166136261;
                foreach (char c in name)
                    hash = (hash ^ c) * 16777619;
                return hash;
            }
        }

        public void Play(string stateName)
        {
            // The new state shows at once in GetCurrentAnimatorStateInfo, which ignores the layer;
            // Unity applies Play only at the animator's next update.
            stateHash = StringToHash(stateName);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(stateHash);
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            float value;
            return floats.TryGetValue(name, out value) ? value : 0f;
        }

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name)
        {
            int value;
            return integers.TryGetValue(name, out value) ? value : 0;
        }

        public void SetTrigger(string name)
        {
            // A trigger here stays set for good; Unity resets it once a transition uses it.
            triggers.Add(name);
        }

        public bool GetBool(string name)
        {
            return triggers.Contains(name);
        }
    }

    public struct AnimatorStateInfo
    {
        public AnimatorStateInfo(int shortNameHash)
        {
            this.shortNameHash = shortNameHash;
        }

        public int shortNameHash { get; private set; }
    }

    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
        {
        }
    }

    public class AnimationClip : Object
    {
    }

    public class ParticleSystem : Component
    {
        private bool playing;

        public void Play()
        {
            playing = true;
        }

        public void Stop()
        {
            // Stop ends IsAlive at once here; in Unity a stopped system stays alive until its
            // particles die.
            playing = false;
        }

        /// <summary>Playing; with children, also any child system that is alive.</summary>
        public bool IsAlive(bool withChildren)
        {
            return playing || withChildren && transform.children
                .Select(child => child.GetComponent<ParticleSystem>())
                .Any(system => system != null && system.IsAlive(true));
        }
    }
}
