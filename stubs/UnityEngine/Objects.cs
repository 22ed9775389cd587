// Stand-in for the game engine: scene objects and components, only the members that the scripts
// and the player call. The scene's art is not written: unknown names become blank placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// The object is taken out at once, so code after the call in the same frame no longer
        /// finds it; Unity's Destroy waits until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Engine.scene.Remove(gameObject);
            else if (obj is Component component)
                component.gameObject.components.Remove(component);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        /// <summary>The active object of that name; where the scene has none of it, a blank placeholder.</summary>
        public static GameObject Find(string name)
        {
            GameObject found = Engine.scene.Find(o => o.name == name && o.active);
            if (found != null || Engine.scene.Exists(o => o.name == name))
                return found;
            // Where no object of that name exists at all, Unity's Find gives null; this stub adds
            // a placeholder instead, with a renderer of two materials, a collider, an animation,
            // particles and a light.
            GameObject placeholder = new GameObject(name);
            placeholder.AddComponent<Renderer>().materials = new[] { new Material(), new Material() };
            placeholder.AddComponent<Collider>();
            placeholder.AddComponent<Animation>();
            placeholder.AddComponent<ParticleSystem>();
            placeholder.AddComponent<Light>();
            return placeholder;
        }

        public void SetActive(bool value) { active = value; }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Transform transform { get { return GetComponent<Transform>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public Light light { get { return GetComponent<Light>(); } }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Collider collider { get { return gameObject.collider; } }
        public Animation animation { get { return gameObject.animation; } }
        public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
        public Light light { get { return gameObject.light; } }
        public Camera camera { get { return GetComponent<Camera>(); } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>Base of the scripts; the engine calls their Awake, Start, Update, OnGUI and OnCollisionEnter by name.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        private readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.Euler(0, 0, 0);
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>Parents only offset their children; their rotation and scale are not applied.</summary>
        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            // Setting the parent keeps localPosition, so the world position shifts by the new
            // parent's position; Unity keeps the world position instead.
            set
            {
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Behaviour
    {
        public Material[] materials = { new Material() };
        /// <summary>
        /// This returns the shared first material; Unity's getter gives the renderer its own copy
        /// first.
        /// </summary>
        public Material material { get { return materials[0]; } set { materials[0] = value; } }
    }

    public class Collider : Behaviour
    {
    }

    public class AnimationState
    {
        internal const float length = 2f;
        internal bool playing;
        public float time;
        public float speed = 1f;
    }

    /// <summary>Every clip is a blank placeholder clip of two seconds.</summary>
    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();

        public AnimationState this[string clip]
        {
            get
            {
                if (!clips.TryGetValue(clip, out AnimationState state))
                    clips[clip] = state = new AnimationState();
                return state;
            }
        }

        public void Play(string clip)
        {
            AnimationState state = this[clip];
            foreach (AnimationState other in clips.Values)
            {
                if (other != state && other.playing)
                {
                    other.playing = false;
                    other.time = 0;
                }
            }
            state.playing = true;
        }

        public bool isPlaying { get { foreach (AnimationState s in clips.Values) if (s.playing) return true; return false; } }

        public bool IsPlaying(string clip) { return clips.TryGetValue(clip, out AnimationState s) && s.playing; }

        internal void Advance(float deltaTime)
        {
            foreach (AnimationState state in clips.Values)
            {
                if (!state.playing)
                    continue;
                state.time += deltaTime * state.speed;
                if (state.time >= AnimationState.length)
                {
                    state.playing = false;
                    state.time = 0;
                }
            }
        }
    }

    /// <summary>Nothing is rendered, so the emitters have nothing to show.</summary>
    public class ParticleSystem : Component
    {
        public void Play() { }
        public void Stop() { }
    }

    public class Light : Behaviour
    {
    }

    /// <summary>Looks along +z from its position with a vertical field of view of 60 degrees.</summary>
    public class Camera : Behaviour
    {
        public float nearClipPlane = 0.3f;

        public static Camera main
        {
            get
            {
                // The camera is found by the name Main Camera; Unity's Camera.main looks for the
                // MainCamera tag instead.
                GameObject found = Engine.scene.Find(o => o.name == "Main Camera" && o.active && o.GetComponent<Camera>() != null);
                return found == null ? null : found.GetComponent<Camera>();
            }
        }

        public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float half = position.z * (float)Math.Tan(Math.PI / 6) / (Screen.height / 2f);
            return transform.position + new Vector3((position.x - Screen.width / 2f) * half, (position.y - Screen.height / 2f) * half, position.z);
        }
    }

    public class Mesh : Object
    {
        private Vector3[] points = new Vector3[0];

        /// <summary>Read and written as copies, as in the engine.</summary>
        public Vector3[] vertices { get { return (Vector3[])points.Clone(); } set { points = (Vector3[])value.Clone(); } }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored, so AddComponent adds nothing else; Unity adds the required
        /// component along with it.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; private set; }
    }
}
