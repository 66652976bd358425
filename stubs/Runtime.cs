// Stand-ins for Unity's Time, PlayerPrefs (kept in memory), AudioListener, Debug, Input and
// Application. The player's log goes to standard error; what the player sees, to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;

        // host: the device moving an axis.
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
    }

    public static class Application
    {
        public static string loadedLevelName;
        // host: set by LoadLevel; the host builds loadedLevelName's scene before the next frame and clears it.
        public static bool isLoadingLevel;

        public static void LoadLevel(string name)
        {
            Console.WriteLine("scene " + name);
            Engine.Clear();
            loadedLevelName = name;
            isLoadingLevel = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        public static void Quit() => Console.WriteLine("quit");
    }
}
