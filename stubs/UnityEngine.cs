// Stand-in for the Unity engine, which is not rebuilt here: only Debug.Log, to standard output.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The engine's log, as AM uses it.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
