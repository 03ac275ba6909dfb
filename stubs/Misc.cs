// Stand-in for the Unity engine's rendering, audio, logging and platform parts (UnityEngine):
// renderers, sprites, animators, the camera and audio hold their values and draw or play nothing;
// the lines that would reach a screen or a speaker are printed.
using System;

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    /// <summary>
    /// A blank image.
    /// </summary>
    public class Sprite : Object
    {
    }

    /// <summary>
    /// Plays no animation; the parameters it is given are dropped.
    /// </summary>
    public class Animator : Behaviour
    {
        public void SetBool(string name, bool value)
        {
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("PlayOneShot " + clip.name + " volume " + volume.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    public enum ScreenOrientation
    {
        LandscapeLeft
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public static class Screen
    {
        public static void SetResolution(int width, int height, bool fullscreen)
        {
        }
    }

    public static class Application
    {
        public static int targetFrameRate;

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    /// <summary>
    /// The system clipboard.
    /// </summary>
    public static class GUIUtility
    {
        public static string systemCopyBuffer = "";
    }

    public class TextEditor
    {
        public bool multiline;
        public string text = "";

        public void Paste()
        {
            text += GUIUtility.systemCopyBuffer;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}
