// Stand-in for the Unity engine: time, screen, input, scenes and saved prefs.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime => Engine.frameSeconds * timeScale;
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        /// <summary>True in the frame in which the host releases the key.</summary>
        public static bool GetKeyUp(KeyCode key) => Engine.keyUp == key;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.levelToLoad = index;

        public static void Quit() => Engine.quit = true;
    }

    /// <summary>Kept in a key=value text file, written on each SetInt.</summary>
    public static class PlayerPrefs
    {
        /// <summary>The file's path, a setting of this stand-in.</summary>
        public static string path = "PlayerPrefs.txt";

        public static int GetInt(string key) => Read().TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }

        static Dictionary<string, int> Read() => !File.Exists(path) ? new Dictionary<string, int>()
            : File.ReadLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => int.Parse(p[1]));
    }
}
