// Stand-in for the Unity engine's scene objects (UnityEngine.Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour): plain objects that the frame loop in PlayerLoop.cs runs as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>Removed at the end of the frame; from then on the object compares equal to null.</summary>
        public static void Destroy(Object obj)
        {
            // Unity's Destroy also takes a component or an asset; this stub casts to GameObject,
            // so any other object throws here.
            PlayerLoop.destroyQueue.Add((GameObject)obj);
        }

        /// <summary>Copies a game object with its name, active state and children.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Unity clones every component with its fields and adds "(Clone)" to the name. This
            // copy keeps the name, the active state and the children, and gets only a new
            // Transform at scale one.
            return (original as GameObject).Copy() as T;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            PlayerLoop.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Unity also sends OnEnable or OnDisable; this stub only sets the flag.
            activeSelf = value;
        }

        /// <summary>Adds the component; its Awake runs at once.</summary>
        public T AddComponent<T>() where T : Component
        {
            // Unity delays Awake on an inactive object until it is activated; here Awake runs at
            // once either way.
            T component = (T)Activator.CreateInstance(typeof(T));
            Attach(component);
            PlayerLoop.SendMessage(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name) { activeSelf = activeSelf };
            foreach (Transform child in transform.children.ToList())
                child.gameObject.Copy().transform.SetParent(copy.transform);
            return copy;
        }

        private void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>This object's component, else the nearest parent's.</summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.GetComponent<T>();
                if (found != null)
                    return found;
            }
            return default(T);
        }
    }

    public class Transform : Component
    {
        private Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }

        public void SetParent(Transform newParent)
        {
            if (!ReferenceEquals(_parent, null))
                _parent.children.Remove(this);
            _parent = newParent;
            if (!ReferenceEquals(newParent, null))
                newParent.children.Add(this);
        }

        /// <summary>The direct child with that name, or null.</summary>
        public Transform Find(string name)
        {
            // Unity's Find also takes a slash path to a deeper child; this one matches direct
            // children by name only.
            return children.FirstOrDefault(child => child.gameObject.name == name);
        }
    }

    public class Behaviour : Component
    {
        public bool isActiveAndEnabled { get { return gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<RunningCoroutine> coroutines = new List<RunningCoroutine>();

        /// <summary>Runs the routine to its first yield now; the frame loop steps it afterwards.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            RunningCoroutine coroutine = new RunningCoroutine(routine);
            if (coroutine.Step())
                coroutines.Add(coroutine);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    internal class RunningCoroutine
    {
        private readonly IEnumerator routine;
        private int yieldedInFrame;
        private float resumeAt;

        public RunningCoroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        public bool Due { get { return PlayerLoop.frameCount > yieldedInFrame && Time.time >= resumeAt; } }

        /// <summary>Moves to the next yield; false once the routine has ended.</summary>
        public bool Step()
        {
            if (!routine.MoveNext())
                return false;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            yieldedInFrame = PlayerLoop.frameCount;
            resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
            return true;
        }
    }
}
