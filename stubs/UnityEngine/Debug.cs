// Stand-in for the Unity engine's log (UnityEngine.Debug and its ILogger): every message goes to the console.
using System;

namespace UnityEngine
{
    public interface ILogger
    {
        void Log(object message);
        void Log(string tag, object message);
        void LogError(string tag, object message);
    }

    public static class Debug
    {
        public static ILogger unityLogger { get; } = new ConsoleLogger();

        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            // Unity logs this as a warning entry; this stub prints it to standard output with a
            // "Warning: " prefix.
            Console.WriteLine("Warning: " + string.Format(format, args));
        }

        private class ConsoleLogger : ILogger
        {
            public void Log(object message)
            {
                Console.WriteLine(message);
            }

            public void Log(string tag, object message)
            {
                Console.WriteLine(tag + ": " + message);
            }

            public void LogError(string tag, object message)
            {
                Console.WriteLine("Error: " + tag + ": " + message);
            }
        }
    }
}
