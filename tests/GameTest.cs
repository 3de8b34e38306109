/*
 * Get and Bind reach the first context's injection binder, and Frames drives the frame loop by
 * hand. CaptureLog collects console output, which is where the Debug class writes. FixedTime and
 * FixedNetwork replace the server clock and the connection check with values a test sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using strange.extensions.context.impl;
using TabTale;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameTests
{
    /// <summary>
    /// Plays the engine's part for a test: a clean save, the objects a scene would hold, frames, and at
    /// the end every object the test made destroyed (which ends the context).
    /// </summary>
    public abstract class GameTest : IDisposable
    {
        private readonly List<GameObject> made = new List<GameObject>();

        protected GameTest()
        {
            // Replacing the values also keeps PlayerPrefs from reading a file an earlier run
            // saved, since the file is only read while nothing is loaded.
            PlayerPrefs.DeleteAll();
        }

        protected GameObject Make(string name, GameObject parent = null)
        {
            GameObject gameObject = new GameObject(name);
            if (parent != null)
                gameObject.transform.SetParent(parent.transform);
            made.Add(gameObject);
            return gameObject;
        }

        protected GameObject StartGame()
        {
            // AddComponent runs the game root's Awake at once, so the context exists when
            // StartGame returns.
            GameObject boot = Make("Boot");
            boot.AddComponent<GameRoot>();
            return boot;
        }

        protected static T Get<T>()
        {
            return Context.firstContext.injectionBinder.GetInstance<T>();
        }

        protected static void Bind<T>(T value)
        {
            // ReBind drops the booted binding, so every later lookup of T gets this value.
            Context.firstContext.injectionBinder.ReBind<T>().ToValue(value);
        }

        protected static void Frames(int count, float deltaTime = 0.5f)
        {
            for (int i = 0; i < count; i++)
                PlayerLoop.RunFrame(deltaTime);
        }

        protected static List<AppModalHandle> OpenModals
        {
            get { return ((ModalityManager)Get<IModalityManager>()).openModals; }
        }

        protected static string CaptureLog(Action action)
        {
            // Console.Out is restored in finally, so an action that throws does not leave later
            // output captured.
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return log.ToString();
        }

        public void Dispose()
        {
            // Objects the test already destroyed compare equal to null and are skipped.
            foreach (GameObject gameObject in made)
                if (gameObject != null)
                    UnityEngine.Object.Destroy(gameObject);
            // With a zero delta Time does not move; the frame still runs Update before it ends the
            // queued objects.
            PlayerLoop.RunFrame(0);
        }
    }

    public class FixedTime : ServerTime
    {
        public DateTime now;

        public override DateTime GetLocalTime()
        {
            return now;
        }
    }

    public class FixedNetwork : NetworkCheck
    {
        public bool online;

        public override bool HasInternetConnection()
        {
            return online;
        }
    }
}
