// Stand-in for the Unity engine: the engine's own frame loop, which the host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>A label or button that the last frame drew.</summary>
    public class Drawn
    {
        public Rect rect;
        public string text;
        public bool button;
    }

    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<Drawn> drawn = new List<Drawn>();
        public static bool quit;
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static int levelToLoad = -1;
        internal static float frameSeconds;
        internal static KeyCode? keyUp;
        internal static (float, float)? click;
        static readonly List<Action> contacts = new List<Action>();
        static Action<int> buildScene;

        /// <summary>Starts the engine afresh with the host's scene builder and loads scene 0.</summary>
        public static void Start(Action<int> sceneBuilder)
        {
            buildScene = sceneBuilder;
            quit = false;
            Time.timeScale = 1;
            keyUp = null;
            click = null;
            Load(0);
        }

        public static void KeyUp(KeyCode key) => keyUp = key;

        public static void Click(float x, float y) => click = (x, y);

        /// <summary>Queues a physics message (OnTriggerEnter, OnTriggerStay, OnTriggerExit or
        /// OnCollisionStay) between two objects for the next frame; each gets the other's.</summary>
        public static void Contact(string message, GameObject a, GameObject b)
        {
            object Other(GameObject o) =>
                message == "OnCollisionStay" ? new Collision { collider = o.GetComponent<Collider>() } : o.GetComponent<Collider>();
            contacts.Add(() =>
            {
                Send(a, message, Other(b));
                Send(b, message, Other(a));
            });
        }

        /// <summary>Runs one frame of the given seconds; returns the scene loaded after it, or -1.</summary>
        public static int Frame(float seconds)
        {
            frameSeconds = seconds;
            List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            // A frozen game's physics sends no messages.
            if (Time.timeScale != 0)
                contacts.ForEach(c => c());
            contacts.Clear();
            scripts.ForEach(s => Send(s, "Update"));
            // OnGUI runs twice, as for an input event and then a repaint: the first takes the
            // click, the second is what the frame drew.
            scripts.ForEach(s => Send(s, "OnGUI"));
            click = null;
            drawn.Clear();
            scripts.ForEach(s => Send(s, "OnGUI"));
            keyUp = null;
            destroyed.ForEach(o => objects.Remove(o as GameObject));
            destroyed.Clear();
            int level = levelToLoad;
            if (level >= 0)
                Load(level);
            return level;
        }

        static void Load(int level)
        {
            objects.Clear();
            contacts.Clear();
            levelToLoad = -1;
            Application.loadedLevel = level;
            buildScene(level);
        }

        static void Send(GameObject target, string message, object argument) =>
            target.components.OfType<MonoBehaviour>().ToList().ForEach(s => Send(s, message, argument));

        /// <summary>Message methods are private and are found by name.</summary>
        static void Send(MonoBehaviour script, string message, params object[] arguments) =>
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, arguments);
    }
}
