// Stand-in for the game engine: time, input, physics, screen, application and log, only the
// members that the scripts call.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float time { get { return (float)now; } }
        public static float deltaTime { get { return 1f / 60; } }
    }

    /// <summary>The mouse is set by the player through Engine.Mouse and Engine.Wheel.</summary>
    public static class Input
    {
        internal static Vector3 position;
        internal static bool held, wasHeld;
        public static Vector3 mousePosition { get { return position; } }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && wasHeld && !held; }
    }

    public static class Physics
    {
        /// <summary>Hits the object that the player put under the cursor, while it is active and its collider is on.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            GameObject target = Engine.UnderCursor;
            if (target == null || !target.active || !Engine.scene.Contains(target) || target.collider == null || !target.collider.enabled)
                return false;
            hit.collider = target.collider;
            return true;
        }
    }

    public static class Screen
    {
        public static int width { get { return 1024; } }
        public static int height { get { return 768; } }
        public static bool showCursor = true;
        public static bool fullScreen;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>The scene is swapped at the end of the frame.</summary>
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }

        /// <summary>Prints the URL and, for a file, whether it is there (backslashes are folder separators).</summary>
        public static void OpenURL(string url)
        {
            if (url.Contains("://"))
            {
                Console.WriteLine("OpenURL " + url);
                return;
            }
            string path = url.Replace('\\', Path.DirectorySeparatorChar);
            Console.WriteLine("OpenURL " + url + ": " + path + (File.Exists(path) ? " is there" : " is not there"));
        }

        public static void Quit() { Engine.quitting = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
    }
}
