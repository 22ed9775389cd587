// Stand-in for the game engine: immediate-mode GUI. Nothing is drawn on a screen; each pass records
// what it drew, with screen rects, for the player to show. Styles and skins are taken and not drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScaleMode { StretchToFill }

    public class GUISkin : Object
    {
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    /// <summary>No video is decoded: playing and pausing show nothing.</summary>
    public class MovieTexture : Texture
    {
        public void Play() { }
        public void Pause() { }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static GUISkin skin;
        public static Color backgroundColor = Color.white;

        // Where the current window or scroll view puts its content on the screen, and what it clips to.
        private static Vector2 origin;
        private static Rect clip;
        private static readonly Stack<(Vector2, Rect)> areas = new Stack<(Vector2, Rect)>();

        internal static void BeginPass()
        {
            origin = Vector2.zero;
            clip = new Rect(0, 0, Screen.width, Screen.height);
            areas.Clear();
            Engine.Drawn.Clear();
        }

        public static Rect Window(int id, Rect rect, WindowFunction func, string text)
        {
            Record("window " + id, rect, text);
            Enter(rect, Vector2.zero);
            func(id);
            Leave();
            return rect;
        }

        public static Rect Window(int id, Rect rect, WindowFunction func, string text, string style)
        {
            return Window(id, rect, func, text);
        }

        public static void Label(Rect rect, string text) { Record("label", rect, text); }

        public static void Label(Rect rect, string text, string style) { Label(rect, text); }

        /// <summary>True in the pass of the frame in which the left button was pressed inside the button.</summary>
        public static bool Button(Rect rect, string text)
        {
            Rect visible = Record("button", rect, text);
            return Engine.Pressed() && visible.Contains(Engine.GuiMouse());
        }

        /// <summary>The record names the style, which tells the menu's down and up buttons apart.</summary>
        public static bool Button(Rect rect, string text, string style) { return Button(rect, text + " [" + style + "]"); }

        public static void DrawTexture(Rect rect, Texture texture) { Record("texture", rect, texture == null ? "Null" : texture.name); }

        public static void DrawTexture(Rect rect, Texture texture, ScaleMode mode) { DrawTexture(rect, texture); }

        /// <summary>The wheel over the view moves the scroll position within the content.</summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view)
        {
            Rect visible = Record("scroll view", position, string.Empty);
            if (Engine.wheel != 0 && visible.Contains(Engine.GuiMouse()))
            {
                float most = System.Math.Max(0, view.height - position.height);
                scroll.y = System.Math.Min(most, System.Math.Max(0, scroll.y + Engine.wheel));
            }
            Enter(position, scroll);
            return scroll;
        }

        public static void EndScrollView() { Leave(); }

        private static void Enter(Rect rect, Vector2 scroll)
        {
            areas.Push((origin, clip));
            Rect screen = OnScreen(rect);
            clip = Visible(screen);
            origin = new Vector2(screen.x - scroll.x, screen.y - scroll.y);
        }

        private static void Leave() { (origin, clip) = areas.Pop(); }

        private static Rect OnScreen(Rect rect) { return new Rect(origin.x + rect.x, origin.y + rect.y, rect.width, rect.height); }

        /// <summary>The part of a screen rect that the current area does not clip away.</summary>
        private static Rect Visible(Rect screen)
        {
            float left = System.Math.Max(clip.x, screen.x), top = System.Math.Max(clip.y, screen.y);
            float right = System.Math.Min(clip.x + clip.width, screen.x + screen.width);
            float bottom = System.Math.Min(clip.y + clip.height, screen.y + screen.height);
            return new Rect(left, top, System.Math.Max(0, right - left), System.Math.Max(0, bottom - top));
        }

        /// <summary>Records what is drawn where it shows on the screen, on one line, unless its area clips it away whole; returns its visible part.</summary>
        private static Rect Record(string what, Rect rect, string text)
        {
            Rect screen = OnScreen(rect), visible = Visible(screen);
            if (visible.width > 0 && visible.height > 0)
                Engine.Drawn.Add(new string(' ', 2 * areas.Count) + what + " " + screen + " " + (text ?? string.Empty).Replace("\n", "\\n"));
            return visible;
        }
    }
}
