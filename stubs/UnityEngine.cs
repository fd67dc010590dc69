// Stand-in for the Unity engine, which no registry here serves: only the members that the scene
// scripts, the other stand-ins and the player call, written from how they use them. Engine, at the
// end, is the frame loop of the Unity player on game time: a fixed step a frame, not the wall clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go) Engine.objects.Remove(go);
            if (obj is Component c) c.gameObject.components.Remove(c);
            Engine.behaviours.RemoveAll(b => b == obj || b.gameObject == obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        internal bool Active => active && !destroyed && (transform.parent == null || transform.parent.gameObject.Active);

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.Active);

        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
            return component;
        }

        /// <summary>
        /// Calls the method of that name, private ones included, on every behaviour of this object
        /// that has it, with the one argument when given; a method that returns IEnumerator is
        /// started as a coroutine. Nothing happens where no behaviour has the method.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = behaviour.Method(methodName);
                if (method == null) continue;
                object result = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) Engine.StartRoutine(behaviour, routine);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal MethodInfo Method(string name) =>
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        public void StartCoroutine(string methodName) =>
            Engine.StartRoutine(this, (IEnumerator)Method(methodName).Invoke(this, null));
    }

    /// <summary>
    /// Position, scale and rotation about z. A child's position is its parent's plus its local
    /// one, so children move with their parent; setting the parent keeps the world position.
    /// </summary>
    public class Transform : Component
    {
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 eulerAngles;

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform = value;
                position = world;
            }
        }
    }

    public class Renderer : Component
    {
        public int sortingOrder;
    }

    public class BoxCollider : Behaviour
    {
    }

    /// <summary>There are no clips: a sound plays from Play until Stop.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    /// <summary>Screen units are world units here.</summary>
    public class Camera : Behaviour
    {
        public static Camera main =>
            Engine.objects.Where(o => o.Active).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3(float x, float y) : this(x, y, 0f)
        {
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static KeyCode? down;

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>Only on the frame the key goes down.</summary>
        public static bool GetKeyDown(KeyCode key) => down == key;
    }

    /// <summary>A level load takes effect after the current frame.</summary>
    public static class Application
    {
        public static void LoadLevel(string name) => Engine.pendingLevel = name;

        public static void LoadLevel(int index) => Engine.pendingLevel = index;
    }

    /// <summary>Kept for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The upper bound is left out.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime => Engine.Step;
    }

    /// <summary>
    /// The Unity player's frame loop, driven by the host. A frame: Start on the behaviours that
    /// have not started, Update on the enabled ones, then the coroutines whose wait is over; a
    /// level load asked for during the frame then replaces the scene through LevelLoader, and the
    /// new scene's behaviours start at once, before the next input.
    /// </summary>
    public static class Engine
    {
        public const float Step = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static object pendingLevel;
        static double now;
        static int frame;

        /// <summary>Builds the level named (a string) or numbered (an int) into the empty scene.</summary>
        public static Action<object> LevelLoader;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        public static void Load(object level)
        {
            foreach (GameObject go in objects) go.destroyed = true;
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
            LevelLoader(level);
            StartNew();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Step); i > 0; i--) Frame();
        }

        public static void Frame()
        {
            frame++;
            now += Step;
            StartNew();
            foreach (MonoBehaviour b in behaviours.ToList().Where(b => b.started && Live(b))) b.Method("Update")?.Invoke(b, null);
            foreach (Routine r in routines.ToList())
            {
                if (r.owner.destroyed || r.owner.gameObject.destroyed) routines.Remove(r);
                else if (r.frame < frame && now >= r.resumeAt - 1e-6) Resume(r);
            }
            if (pendingLevel == null) return;
            object level = pendingLevel;
            pendingLevel = null;
            Load(level);
        }

        /// <summary>Presses on the object, moves the mouse to the point and lets go, a frame each.</summary>
        public static bool Drag(GameObject target, Vector3 to)
        {
            if (target?.GetComponent<BoxCollider>()?.enabled != true) return false;
            Input.mousePosition = target.transform.position;
            target.SendMessage("OnMouseDown");
            Frame();
            Input.mousePosition = to;
            target.SendMessage("OnMouseDrag");
            Frame();
            target.SendMessage("OnMouseUp");
            Frame();
            return true;
        }

        /// <summary>Holds the key for that many frames; it goes down on the first.</summary>
        public static void Key(KeyCode key, int frames)
        {
            Input.down = key;
            for (int i = 0; i < frames; i++)
            {
                Frame();
                Input.down = null;
            }
        }

        static void StartNew()
        {
            foreach (MonoBehaviour b in behaviours.ToList().Where(b => !b.started && Live(b)))
            {
                b.started = true;
                b.Method("Start")?.Invoke(b, null);
            }
        }

        static bool Live(MonoBehaviour b) => b.enabled && !b.destroyed && b.gameObject.Active;

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            if (Resume(routine)) routines.Add(routine);
        }

        static bool Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return false;
            }
            routine.frame = frame;
            routine.resumeAt = now + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0f);
            return true;
        }
    }
}
