// Stand-in for the Unity engine's player: the scenes in build order, the objects of the loaded
// scene and the frame loop that drives them. The host registers and loads the scenes, sets Input
// and calls Frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<string> levels = new List<string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<iTween> tweens = new List<iTween>();
        internal static int loadedLevel;
        internal static string pending;

        /// <summary>
        /// The objects of the loaded scene, in the order they were made.
        /// </summary>
        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        /// <summary>
        /// Raised with the scene's name each time a scene has been built.
        /// </summary>
        public static event Action<string> SceneStarted;

        /// <summary>
        /// Adds a scene at the end of the build order; build lays out its objects.
        /// </summary>
        public static void AddLevel(string name, Action build)
        {
            if (!builders.ContainsKey(name))
            {
                levels.Add(name);
            }
            builders[name] = build;
        }

        /// <summary>
        /// Drops every object, coroutine and tween of the scene and builds the named one, which has
        /// drawn nothing yet.
        /// </summary>
        public static void Load(string name)
        {
            pending = null;
            objects.Clear();
            coroutines.Clear();
            tweens.Clear();
            Physics.Reset();
            GUI.color = Color.white;
            loadedLevel = levels.IndexOf(name);
            builders[name]();
            if (SceneStarted != null)
            {
                SceneStarted(name);
            }
        }

        /// <summary>
        /// One frame: Start where due, Update, coroutines due, tweens, physics, OnGUI, then a pending
        /// load.
        /// </summary>
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            Physics.Begin();
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject o in objects)
            {
                behaviours.AddRange(o.GetComponents<MonoBehaviour>());
            }
            foreach (MonoBehaviour b in behaviours)
            {
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in behaviours)
            {
                Call(b, "Update");
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (coroutines.Contains(c) && Time.time >= c.resumeAt)
                {
                    c.Resume();
                }
            }
            foreach (iTween t in tweens.ToArray())
            {
                if (tweens.Contains(t) && t.Step())
                {
                    tweens.Remove(t);
                }
            }
            Physics.Step();
            foreach (MonoBehaviour b in behaviours)
            {
                Call(b, "OnGUI");
            }
            Input.EndFrame();
            if (pending != null)
            {
                Load(pending);
            }
        }

        /// <summary>
        /// Calls the behaviour's method of that name and parameters, whatever its access; a
        /// behaviour without one is left alone.
        /// </summary>
        internal static void Call(MonoBehaviour behaviour, string name, params object[] args)
        {
            string key = behaviour.GetType().FullName + "." + name + "/" + args.Length;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                Type[] types = Array.ConvertAll(args, a => a.GetType());
                method = behaviour.GetType().GetMethod(name,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
                methods[key] = method;
            }
            if (method != null)
            {
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }
}
