// Stand-in for the Unity engine, not the engine itself: the frame loop, time, input, coroutines,
// level loading and PlayerPrefs, with the few calls that the host example makes to drive them.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<(IEnumerator routine, double at)> routines = new List<(IEnumerator, double)>();
        static double time;

        // The objects of the scene now loaded.
        public static readonly List<GameObject> scene = new List<GameObject>();

        // What the last GUI pass drew.
        public static readonly List<string> screen = new List<string>();

        // What the host feeds the next frame; each holds for that frame only.
        public static Vector2? click;
        public static Touch? touch;
        public static KeyCode? key;

        // The objects of the old scene are gone; static fields stay, as in the engine.
        public static void NewScene()
        {
            foreach (var obj in scene)
                obj.destroyed = true;
            scene.Clear();
            routines.Clear();
        }

        public static void Frame()
        {
            var scripts = scene.Where(obj => obj.active).SelectMany(obj => obj.GetComponents<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(script => !script.started))
            {
                script.started = true;
                script.Send("Start");
            }
            foreach (var script in scripts)
                script.Send("Update");
            foreach (var routine in routines.Where(routine => routine.at <= time).ToList())
            {
                routines.Remove(routine);
                Run(routine.routine);
            }
            // OnGUI runs once for each GUI event of the frame; the screen keeps what Repaint drew.
            foreach (var type in new[] { EventType.Layout, EventType.Repaint })
            {
                Event.current = new Event { type = type };
                screen.Clear();
                foreach (var script in scripts)
                    script.Send("OnGUI");
            }
            time += Time.deltaTime;
            click = null;
            touch = null;
            key = null;
        }

        public static void Collide(GameObject target, Component other)
        {
            foreach (var script in target.GetComponents<MonoBehaviour>())
                script.Send("OnCollisionEnter", new Collision { other = other });
        }

        // Runs the routine up to its next yield, and keeps it until its wait has passed in game time.
        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, time + ((WaitForSeconds)routine.Current).seconds));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        // The fixed frame step.
        public static float deltaTime => 0.02f;
    }

    public static class Input
    {
        public static int touchCount => Engine.touch.HasValue ? 1 : 0;

        public static Touch GetTouch(int index) => Engine.touch.Value;

        public static bool GetKeyDown(KeyCode key) => Engine.key == key;
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public enum TouchPhase { Began, Moved, Ended, Canceled }

    public enum KeyCode { Escape }

    public static class Application
    {
        // The level a script asked for; the host loads it.
        public static int? levelRequested;

        public static void LoadLevel(int index) => levelRequested = index;
    }

    // Kept as "key<TAB>value" lines in a plain text file in the working folder, read at first use.
    public static class PlayerPrefs
    {
        static string path = "playerprefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values => values ??= File.Exists(path)
            ? File.ReadLines(path).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        // For the host: keep the prefs in another file from now on.
        public static void Open(string file)
        {
            path = file;
            values = null;
        }

        public static string GetString(string key) => Values.GetValueOrDefault(key, "");

        public static void SetString(string key, string value) => Values[key] = value;

        public static int GetInt(string key) => int.TryParse(GetString(key), out var value) ? value : 0;

        public static void SetInt(string key, int value) => SetString(key, value.ToString());

        public static void Save() => File.WriteAllLines(path, Values.Select(pair => pair.Key + "\t" + pair.Value));
    }
}
