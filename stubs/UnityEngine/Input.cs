// Stand-in for the Unity engine (UnityEngine): mouse and touch input, fed by the host before each frame.
using System;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public enum KeyCode
    {
        A = 97,
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        private static Vector3 s_fedMouse;
        private static readonly bool[] s_fedButtons = new bool[3];
        private static Touch[] s_fedTouches = new Touch[0];

        private static Vector3 s_mouse;
        private static bool[] s_buttons = new bool[3];
        private static bool[] s_prevButtons = new bool[3];
        private static Touch[] s_touches = new Touch[0];

        // Stand-in only: what the next frames report.
        public static void SetMousePosition(Vector3 position) { s_fedMouse = position; }
        public static void SetMouseButton(int button, bool held) { s_fedButtons[button] = held; }
        public static void SetTouches(params Touch[] touches) { s_fedTouches = (Touch[])touches.Clone(); }

        public static Vector3 mousePosition => s_mouse;
        public static bool GetMouseButtonUp(int button) => !s_buttons[button] && s_prevButtons[button];
        public static int touchCount => s_touches.Length;

        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= s_touches.Length)
            {
                throw new ArgumentException("Index out of bounds.");
            }
            return s_touches[index];
        }

        /// <summary>No keyboard is fed here.</summary>
        public static bool GetKeyDown(KeyCode key) => false;

        /// <summary>Latches the fed state for the frame; Down/Up compare with the previous frame.</summary>
        internal static void BeginFrame()
        {
            s_mouse = s_fedMouse;
            s_prevButtons = s_buttons;
            s_buttons = (bool[])s_fedButtons.Clone();
            // Fed touches are reported unchanged each frame until fed again, so a Began touch
            // stays Began, where Unity reports Began only in the frame the finger lands.
            s_touches = s_fedTouches;
        }

        internal static void Reset()
        {
            s_fedMouse = s_mouse = Vector3.zero;
            Array.Clear(s_fedButtons, 0, 3);
            s_buttons = new bool[3];
            s_prevButtons = new bool[3];
            s_fedTouches = s_touches = new Touch[0];
        }
    }
}
