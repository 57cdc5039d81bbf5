// Stand-in for the Unity engine (UnityEngine): input, time, saved preferences, scene loading and
// the small helpers that the scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace UnityEngine
{
    /// <summary>
    /// Buttons and axes as the host sets them for the next frame. Down and up last one frame;
    /// held buttons and axis values stay until changed.
    /// </summary>
    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>();
        static readonly HashSet<string> down = new HashSet<string>();
        static readonly HashSet<string> up = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetButton(string buttonName)
        {
            return held.Contains(buttonName);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return down.Contains(buttonName);
        }

        public static bool GetButtonUp(string buttonName)
        {
            return up.Contains(buttonName);
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }

        public static void Press(string buttonName)
        {
            held.Add(buttonName);
            down.Add(buttonName);
        }

        public static void Release(string buttonName)
        {
            held.Remove(buttonName);
            up.Add(buttonName);
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }
    }

    /// <summary>
    /// Fixed step: every frame is 1/60 s of game time.
    /// </summary>
    public static class Time
    {
        public static float deltaTime { get { return 1f / 60; } }
        public static float time { get; internal set; }
    }

    /// <summary>
    /// Integer preferences, written by Save to playerprefs.txt in the working directory, or to the
    /// file that PLAYERPREFS_FILE names. The host calls Load at start.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        static string path
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
        }

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(path, lines);
        }

        public static void Load()
        {
            values.Clear();
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] pair = line.Split('=');
                if (pair.Length == 2)
                {
                    values[pair[0]] = int.Parse(pair[1]);
                }
            }
        }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.loadedLevel; } }

        /// <summary>
        /// The scene is built anew at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Engine.pending = name;
        }

        public static void LoadLevel(int index)
        {
            Engine.pending = Engine.levels[index];
        }

        /// <summary>
        /// Stands in for the system browser: the address is printed, nothing is sent.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL: " + url);
        }
    }

    public static class WWW
    {
        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return value < 0 ? 0 : value > 1 ? 1 : value;
        }
    }
}
