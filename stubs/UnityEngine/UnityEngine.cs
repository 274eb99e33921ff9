// A plain stand-in for the Unity engine, the host of these scripts, which is not rebuilt here.
// It holds only the engine members that the project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Marks a field that the engine serializes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// A random int from min up to, not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The player's saved values, kept in memory for the life of the process.
    /// </summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Lost when the process ends, unlike Unity's PlayerPrefs, which persist between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }
}
