// Stand-in for the Unity engine's keyboard input (UnityEngine.Input, KeyCode): the host holds a key
// for a number of frames; GetKeyDown is true on the first frame held, GetKeyUp on the frame after.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        UpArrow,
        DownArrow,
        LeftArrow,
        RightArrow,
        Keypad4,
        Keypad5,
        Keypad6,
        Keypad8
    }

    public static class Input
    {
        static readonly Dictionary<string, int> framesLeft = new Dictionary<string, int>();
        static HashSet<string> held = new HashSet<string>();
        static HashSet<string> heldBefore = new HashSet<string>();

        /// <summary>
        /// Holds the key for the next frames; it is released after them.
        /// </summary>
        public static void Hold(string key, int frames)
        {
            framesLeft[key] = frames;
        }

        internal static void Reset()
        {
            framesLeft.Clear();
            held.Clear();
            heldBefore.Clear();
        }

        internal static void BeginFrame()
        {
            held = new HashSet<string>(framesLeft.Where(k => k.Value > 0).Select(k => k.Key));
        }

        internal static void EndFrame()
        {
            heldBefore = held;
            foreach (string key in framesLeft.Keys.ToList()) framesLeft[key]--;
        }

        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKey(KeyCode key) { return GetKey(key.ToString()); }
        public static bool GetKeyDown(string name) { return held.Contains(name) && !heldBefore.Contains(name); }
        public static bool GetKeyUp(string name) { return !held.Contains(name) && heldBefore.Contains(name); }
        public static bool GetKeyUp(KeyCode key) { return GetKeyUp(key.ToString()); }
    }
}
