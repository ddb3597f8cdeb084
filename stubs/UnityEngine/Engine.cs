// Stand-in for the part that the Unity engine itself plays: it keeps the scene's objects, loads
// scenes from registered builders, runs frames and presses keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static double time;
        public static bool quit;
        internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static string sceneToLoad;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double due, int frame)> routines = new List<(MonoBehaviour, IEnumerator, double, int)>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static KeyCode? pressed;
        static int frame;
        const double Margin = 1e-6;

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>
        /// Destroys the current scene's objects and builds the named scene.
        /// </summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                go.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            invokes.Clear();
            routines.Clear();
            scenes[name]();
            Console.WriteLine("scene loaded: " + name);
        }

        /// <summary>
        /// The key is down on the next frame and up on the one after.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            pressed = key;
        }

        /// <summary>
        /// One frame: Start once for each new behaviour on an active object, then Update, then the
        /// due Invokes and coroutine steps, then a scene load that was asked for.
        /// </summary>
        public static void Frame()
        {
            frame++;
            time += Time.deltaTime;
            Input.up = Input.down;
            Input.down = pressed;
            pressed = null;
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Call(behaviour, "Update");
            }
            foreach (var invoke in invokes.Where(i => i.due <= time + Margin).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(invoke);
                Call(invoke.owner, invoke.method);
            }
            foreach (var routine in routines.Where(r => r.frame < frame && r.due <= time + Margin).ToList())
            {
                routines.Remove(routine);
                Resume(routine.owner, routine.routine);
            }
            if (sceneToLoad != null)
            {
                string name = sceneToLoad;
                sceneToLoad = null;
                LoadScene(name);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static object Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return info?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        /// <summary>
        /// Runs a coroutine to its next yield and keeps it until the wait it yields is over.
        /// </summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
                routines.Add((owner, routine, time + wait, frame));
            }
        }
    }
}
