// Stand-in for the Unity engine (UnityEngine): the members that the scripts in src/ call, and
// Engine, the frame loop that the host in example/ drives. No scene file exists: an object that a
// script looks up by name is made blank on its first look-up, and an engine or 2D Toolkit part
// that it lacks is added blank on its first GetComponent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                // Destroy acts at once here, taking the object out of Engine.objects and marking
                // its scripts so that messages and queued coroutines skip them. Unity destroys an
                // object only after the current Update loop.
                gameObject.components.ForEach(c => c.destroyed = true);
                Engine.objects.Remove(gameObject);
            }
            else if (obj is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            if (obj is GameObject gameObject)
                gameObject.kept = true;
            else if (obj is Component component)
                component.gameObject.kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>Finds an active object; one that no object of the scene holds yet is made blank.</summary>
        public static GameObject Find(string name)
        {
            // Unity's GameObject.Find gives null for a name with no active object. Here such a
            // name gets a new blank object, and null comes only when every object of that name is
            // inactive.
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeSelf)
                ?? (Engine.objects.Any(o => o.name == name) ? null : new GameObject(name));
        }

        public T GetComponent<T>() where T : Component
        {
            T found = components.OfType<T>().FirstOrDefault();
            // Unity's GetComponent gives null for a missing component. Here a missing type from
            // the same assembly as GameObject is added blank instead.
            if (found == null && typeof(T).Assembly == typeof(GameObject).Assembly)
                found = (T)AddComponent(typeof(T));
            return found;
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(c => required.type.IsInstanceOfType(c)))
                    AddComponent(required.type);
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method on each script of this object; true when one has it.</summary>
        public bool SendMessage(string methodName, object value = null)
        {
            bool received = false;
            // Unity's SendMessage by default logs an error when no script has the method. Here it
            // only returns false, and destroyed scripts are passed over.
            foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
                received |= !behaviour.destroyed && Engine.Call(behaviour, methodName, value);
            return received;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal bool destroyed;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        /// <summary>
        /// Unity's StartCoroutine(string) returns a Coroutine that StopCoroutine can end. Here it
        /// returns nothing, and Call runs the method as it runs any message.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            Engine.Call(this, methodName, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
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

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    public class BoxCollider : Component
    {
    }

    public class Renderer : Component
    {
        public int sortingOrder;
    }

    /// <summary>Plays no sound; time is the game time since the last Play, 0 when stopped.</summary>
    public class AudioSource : Behaviour
    {
        double playedAt;
        public bool isPlaying { get; private set; }
        public float time => isPlaying ? (float)(Engine.time - playedAt) : 0;
        public void Play() => (isPlaying, playedAt) = (true, Engine.time);
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        /// <summary>The stand-in's screen is the world.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public static class Input
    {
        /// <summary>Set by the host.</summary>
        public static Vector3 mousePosition;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(string name)
        {
            LoadLevel(Array.IndexOf(Engine.Levels, name));
        }

        /// <summary>Takes effect when the frame ends.</summary>
        public static void LoadLevel(int index)
        {
            Engine.pendingLevel = index;
        }

        /// <summary>There is no browser: the address is printed.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
    }

    /// <summary>
    /// The frame loop. Each frame: Start for behaviours that have not started, Update, the
    /// coroutines that are due; at its end a pending level load clears every object not kept with
    /// DontDestroyOnLoad and the host builds the new scene.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        /// <summary>The build's scene list, in order, and the host's builder of a scene by name.</summary>
        public static string[] Levels;
        public static Action<string> BuildScene;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int? pendingLevel;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double resumeAt)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();
        internal static double time;

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void Frame()
        {
            time += FrameTime;
            RunStarts();
            foreach (MonoBehaviour behaviour in Behaviours())
                if (!behaviour.destroyed)
                    Call(behaviour, "Update", null);
            foreach (var coroutine in coroutines.ToList())
                if (coroutine.resumeAt <= time + 1e-6)
                {
                    coroutines.Remove(coroutine);
                    if (!coroutine.owner.destroyed)
                        Step(coroutine.owner, coroutine.routine);
                }
            if (pendingLevel is int level)
            {
                pendingLevel = null;
                foreach (GameObject gameObject in objects.Where(o => !o.kept).ToList())
                    Object.Destroy(gameObject);
                Application.loadedLevel = level;
                BuildScene(Levels[level]);
                RunStarts();
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
        }

        static void RunStarts()
        {
            List<MonoBehaviour> waiting;
            while ((waiting = Behaviours().Where(b => !b.started).ToList()).Count > 0)
                foreach (MonoBehaviour behaviour in waiting)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
        }

        /// <summary>
        /// Calls a script's method by name; one that returns IEnumerator runs as a coroutine, at
        /// once to its first yield. An exception is printed, as the engine logs it, and the game
        /// goes on.
        /// </summary>
        internal static bool Call(MonoBehaviour behaviour, string methodName, object value)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            try
            {
                object result = method.Invoke(behaviour, method.GetParameters().Length == 1 ? new[] { value } : null);
                if (result is IEnumerator routine)
                    Step(behaviour, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
            return true;
        }

        static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                    coroutines.Add((owner, routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
        }
    }
}
