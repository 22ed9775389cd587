// Stand-in for the game engine: the engine's own side, which the player drives. It holds the scene,
// runs a frame and calls the scripts' messages by name. Scripts never call it.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Set by the player: builds the scene of a level into the emptied scene.</summary>
        public static Action<string> BuildLevel;
        /// <summary>Set by the player: the object that Physics.Raycast hits, or null.</summary>
        public static GameObject UnderCursor;
        /// <summary>What the last OnGUI pass drew, a line a window, label, button, texture or scroll view.</summary>
        public static readonly List<string> Drawn = new List<string>();
        public static bool HasQuit { get; private set; }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static string pendingLevel;
        internal static bool quitting;
        internal static float wheel;

        private static MonoBehaviour current;
        private static string currentMessage;
        private static List<string> currentLog;
        private static readonly Dictionary<(MonoBehaviour, string), List<string>> previousLog = new Dictionary<(MonoBehaviour, string), List<string>>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Starts the engine anew on the named level's scene.</summary>
        public static void Start(string level)
        {
            HasQuit = quitting = false;
            UnderCursor = null;
            Load(level);
        }

        /// <summary>Swaps the whole scene for the named level's; statics stay.</summary>
        private static void Load(string level)
        {
            scene.Clear();
            previousLog.Clear();
            pendingLevel = null;
            Application.loadedLevelName = level;
            BuildLevel(level);
        }

        /// <summary>The mouse at a GUI point (origin top left), with the left button held or not.</summary>
        public static void Mouse(float x, float y, bool held)
        {
            Input.position = new Vector3(x, Screen.height - y, 0);
            Input.held = held;
        }

        /// <summary>Turns the wheel by dy pixels for the next frame, with the mouse at a GUI point.</summary>
        public static void Wheel(float x, float y, float dy)
        {
            Mouse(x, y, false);
            wheel = dy;
        }

        /// <summary>Time grows by 1/60 s; Update of every behaviour; animations advance; one OnGUI pass; then a pending LoadLevel or Quit.</summary>
        public static void Frame()
        {
            Time.now += Time.deltaTime;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in scene)
                foreach (Component component in gameObject.components)
                    if (component is MonoBehaviour behaviour)
                        behaviours.Add(behaviour);
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.awoken && Live(behaviour))
                {
                    behaviour.awoken = true;
                    Send(behaviour, "Awake");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && behaviour.enabled && Live(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            Each(behaviours, "Update");
            foreach (GameObject gameObject in scene)
                if (gameObject.active && gameObject.animation != null)
                    gameObject.animation.Advance(Time.deltaTime);
            GUI.BeginPass();
            Each(behaviours, "OnGUI");
            Input.wasHeld = Input.held;
            wheel = 0;
            if (pendingLevel != null)
                Load(pendingLevel);
            HasQuit |= quitting;
        }

        /// <summary>Delivers OnCollisionEnter to both objects' scripts, as the engine's physics does on contact.</summary>
        public static void Collide(GameObject a, GameObject b)
        {
            foreach ((GameObject self, GameObject other) in new[] { (a, b), (b, a) })
                foreach (Component component in self.components.ToArray())
                    if (component is MonoBehaviour behaviour)
                        Send(behaviour, "OnCollisionEnter", new Collision(other));
        }

        internal static Vector2 GuiMouse() { return new Vector2(Input.position.x, Screen.height - Input.position.y); }

        internal static bool Pressed() { return Input.held && !Input.wasHeld; }

        /// <summary>Writes a line headed by the logging script, unless it repeats what that script logged at the same point of its previous call of the message.</summary>
        internal static void Log(string text)
        {
            if (current == null)
            {
                Console.WriteLine(text);
                return;
            }
            int point = currentLog.Count;
            currentLog.Add(text);
            if (previousLog.TryGetValue((current, currentMessage), out List<string> previous) && point < previous.Count && previous[point] == text)
                return;
            Console.WriteLine("[" + current.GetType().Name + "] " + text);
        }

        private static bool Live(MonoBehaviour behaviour) { return behaviour.gameObject.active && scene.Contains(behaviour.gameObject); }

        private static void Each(List<MonoBehaviour> behaviours, string message)
        {
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.started && behaviour.enabled && Live(behaviour))
                    Send(behaviour, message);
        }

        private static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            Type type = behaviour.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
                messages[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            (MonoBehaviour, string, List<string>) outer = (current, currentMessage, currentLog);
            (current, currentMessage, currentLog) = (behaviour, message, new List<string>());
            try
            {
                method.Invoke(behaviour, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            finally
            {
                previousLog[(behaviour, message)] = currentLog;
                (current, currentMessage, currentLog) = outer;
            }
        }
    }
}
