// Stand-in for the Unity engine's Input: keys and mouse buttons fed by the start (the engine is not here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> queued = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }

        public static int touchCount
        {
            // Always 0 in this stub, while Unity counts the touches on the screen.
            get { return 0; }
        }

        // A tap: GetKeyDown/GetMouseButton are true in the next frame.
        // Mouse buttons are KeyCode.Mouse0.. as in the engine.
        public static void PressKey(KeyCode key)
        {
            queued.Add(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return held.Contains(KeyCode.Mouse0 + button);
        }

        public static float GetAxis(string axisName)
        {
            // Every axis reads 0 and an unknown name does not throw here, while Unity throws
            // ArgumentException for an axis that is not set up.
            return 0f;
        }

        public static Touch GetTouch(int index)
        {
            throw new ArgumentException("Index out of bounds.");
        }

        internal static void BeginFrame()
        {
            foreach (KeyCode k in down)
            {
                held.Remove(k);
            }
            down.Clear();
            foreach (KeyCode k in queued)
            {
                down.Add(k);
                held.Add(k);
            }
            queued.Clear();
        }

        internal static void Reset()
        {
            held.Clear();
            down.Clear();
            queued.Clear();
            mousePosition = Vector3.zero;
        }
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        BackQuote = 96,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }
}
