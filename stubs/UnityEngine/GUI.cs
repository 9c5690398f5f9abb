// Stand-in for the Unity engine, not the engine itself: the screen, the GUI, art and sound. Nothing
// is drawn or heard: the GUI records what each pass draws so that the host can print the screen,
// and a played clip is a line on standard output. Missing art is a blank named placeholder.
using System;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 800;
        public static int height => 480;
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; }

        public static void DrawTexture(Rect position, Texture image) => Engine.screen.Add("texture " + image?.name);

        public static void Label(Rect position, string text) => Engine.screen.Add("label \"" + text + "\"");

        public static void Label(Rect position, string text, GUIStyle style) => Label(position, text);

        public static bool Button(Rect position, string text, GUIStyle style) => Press(position, "\"" + text + "\"");

        public static bool Button(Rect position, Texture image, GUIStyle style) => Press(position, image?.name);

        // A button is pressed when this frame's click lies inside it; the click is then used up.
        static bool Press(Rect position, string shown)
        {
            Engine.screen.Add("button " + shown);
            if (Engine.click is not Vector2 point || !position.Contains(point))
                return false;
            Engine.click = null;
            return true;
        }
    }

    // The GUI event that OnGUI is running for.
    public class Event
    {
        public static Event current { get; internal set; }
        public EventType type { get; internal set; }
    }

    public enum EventType { Layout, Repaint }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class GUIStyle : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("play " + clip.name);
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }
}
