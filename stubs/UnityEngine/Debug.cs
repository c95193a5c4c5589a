// Stand-in for the Unity engine (UnityEngine): Debug logging to standard output, one line each.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Unlike Unity, newlines become " | ", keeping each message on one line.
        /// </summary>
        private static void Write(string prefix, object message) =>
            Console.WriteLine(prefix + (message?.ToString() ?? "Null").Replace("\r", "").Replace("\n", " | "));

        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message) => Write("Warning: ", message);
        public static void LogError(object message) => Write("Error: ", message);
        public static void LogFormat(string format, params object[] args) => Write("", string.Format(format, args));
        public static void LogException(Exception exception) => Write("Exception: ", exception);
    }
}
