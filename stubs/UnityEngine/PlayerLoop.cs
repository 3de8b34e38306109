// Stand-in for the Unity engine's frame loop: the host calls RunFrame once a frame, which advances Time,
// sends Start, Update, steps coroutines and ends what was destroyed. Engine messages are found by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        internal static int frameCount;

        public static void RunFrame(float deltaTime)
        {
            // Unlike Unity, this loop sends no FixedUpdate, LateUpdate, OnEnable or OnDisable;
            // only Start, Update, coroutine steps and OnDestroy.
            frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;

            List<MonoBehaviour> behaviours = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                SendMessage(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.isActiveAndEnabled))
                SendMessage(behaviour, "Update");
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.isActiveAndEnabled))
                foreach (RunningCoroutine coroutine in behaviour.coroutines.Where(c => c.Due).ToList())
                    if (!coroutine.Step())
                        behaviour.coroutines.Remove(coroutine);

            foreach (GameObject gameObject in destroyQueue.ToList())
                DestroyNow(gameObject);
            destroyQueue.Clear();
        }

        private static void DestroyNow(GameObject gameObject)
        {
            if (gameObject.destroyed)
                return;
            foreach (Transform child in gameObject.transform.children.ToList())
                DestroyNow(child.gameObject);
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>())
                SendMessage(behaviour, "OnDestroy");
            gameObject.transform.SetParent(null);
            objects.Remove(gameObject);
            gameObject.destroyed = true;
            foreach (Component component in gameObject.components)
                component.destroyed = true;
        }

        /// <summary>Calls the engine message of that name, of any access, as the engine does.</summary>
        internal static void SendMessage(Component target, string message)
        {
            for (Type type = target.GetType(); type != typeof(MonoBehaviour) && type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method == null)
                    continue;
                try
                {
                    // Unity runs a Start that returns IEnumerator as a coroutine; here the
                    // returned enumerator is dropped, so such a body never runs.
                    method.Invoke(target, null);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }
}
