// A stand-in for the Unity engine: keys held (set by the host), key presses, the input axes read
// from ProjectSettings/InputManager.asset, and frame time.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode
    {
        A, C, D, E, F, I, Q, R, S, T, W, X, Z, Space, LeftShift, LeftArrow, RightArrow, UpArrow, DownArrow, Minus
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> downForUpdate = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> downForFixed = new HashSet<KeyCode>();
        static Dictionary<string, (KeyCode negative, KeyCode positive)> axes;

        // The host holds or releases a key.
        public static void SetKey(KeyCode key, bool down)
        {
            if (down && held.Add(key))
            {
                downForUpdate.Add(key);
                downForFixed.Add(key);
            }
            else if (!down)
            {
                held.Remove(key);
            }
        }

        internal static void Reset()
        {
            held.Clear();
            downForUpdate.Clear();
            downForFixed.Clear();
        }

        internal static void EndFixedStep() { downForFixed.Clear(); }
        internal static void EndUpdate() { downForUpdate.Clear(); }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }

        public static bool GetKey(string name) { return held.Contains(KeyFromName(name)); }

        // True in the first Update and the first FixedUpdate after the key went down.
        public static bool GetKeyDown(KeyCode key)
        {
            return PlayerLoop.inFixedStep ? downForFixed.Contains(key) : downForUpdate.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            if (axes == null) { axes = ReadAxes(); }
            if (!axes.TryGetValue(axisName, out var buttons)) { throw new ArgumentException("Input Axis " + axisName + " is not setup."); }
            return (GetKey(buttons.positive) ? 1f : 0f) - (GetKey(buttons.negative) ? 1f : 0f);
        }

        // Unity's key names: letters, "space", and the arrows as "left" and "right".
        static KeyCode KeyFromName(string name)
        {
            switch (name)
            {
                case "space": return KeyCode.Space;
                case "left": return KeyCode.LeftArrow;
                case "right": return KeyCode.RightArrow;
            }
            return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
        }

        // Each axis of the asset: its m_Name, negativeButton and positiveButton lines.
        static Dictionary<string, (KeyCode, KeyCode)> ReadAxes()
        {
            var result = new Dictionary<string, (KeyCode, KeyCode)>();
            string path = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "InputManager.asset");
            string axis = null, negative = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim().TrimStart('-', ' ');
                int colon = line.IndexOf(':');
                if (colon < 0) { continue; }
                string key = line.Substring(0, colon).Trim(), value = line.Substring(colon + 1).Trim();
                if (key == "m_Name") { axis = value; }
                else if (key == "negativeButton") { negative = value; }
                else if (key == "positiveButton" && axis != null)
                {
                    result[axis] = (KeyFromName(negative), KeyFromName(value));
                }
            }
            return result;
        }
    }

    public static class Time
    {
        internal static double frameTime, fixedTime;

        // The fixed step inside FixedUpdate, the frame's length elsewhere.
        public static float deltaTime
        {
            get { return PlayerLoop.inFixedStep ? fixedDeltaTime : PlayerLoop.FrameLength; }
        }

        public static float fixedDeltaTime = 0.02f;

        public static float time { get { return (float)(PlayerLoop.inFixedStep ? fixedTime : frameTime); } }
    }
}
