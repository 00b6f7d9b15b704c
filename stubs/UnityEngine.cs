// A plain stand-in of the Unity engine, which is not rebuilt here: only the members that the scripts
// call, and the engine's part that they rest on (one scene, its frames, coroutines and messages).
// Scene is the host's side, for the program that plays the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
    }

    public struct Vector2
    {
        public float x, y;
        public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
    }

    public struct Quaternion
    {
        public static Quaternion identity => default;
    }

    public struct Color
    {
        public float r, g, b, a;
        public override string ToString() => FormattableString.Invariant($"RGBA({r}, {g}, {b}, {a})");
    }

    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a null check here; Unity's operator also gives false for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;

        public static T FindObjectOfType<T>() where T : Object => Scene.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unity copies the whole object with its components and applies the rotation; this clone
        /// gets only name, tag and position.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.transform.position = position;
            return clone;
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            Scene.objects.Add(this);
        }

        /// <summary>
        /// Unity calls Awake as soon as a component is added to an active object; here Awake waits
        /// for the next Scene.Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A message no component takes is dropped silently, while Unity's default options log an
        /// error.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
                Scene.Call(component, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        internal readonly List<IEnumerator> routines = new List<IEnumerator>();

        /// <summary>
        /// Whatever a routine yields is ignored and it resumes every frame, unlike Unity, which
        /// honours waits such as WaitForSeconds.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add(routine);
        }

        public void StopCoroutine(IEnumerator routine) => routines.Remove(routine);

        public static void print(object message) => Debug.Log(message);
    }

    public class Collider : Component { }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public readonly Collider collider;
        public readonly ContactPoint[] contacts;

        public Collision(Collider collider, Vector3 point)
        {
            this.collider = collider;
            contacts = new[] { new ContactPoint { point = point } };
        }

        public GameObject gameObject => collider.gameObject;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume, pitch;
        public bool loop, playOnAwake;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, whereas Unity turns it false once a non-looping clip
        /// ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory here; Unity keeps them between runs.
        /// </summary>
        internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out string value) ? value : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
    }

    /// <summary>Press and Release hold mouse button 0 for one frame, as a touch does.</summary>
    public static class Input
    {
        private static bool down, up;
        public static Vector3 mousePosition { get; private set; }
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static void Press(Vector3 position) { mousePosition = position; down = true; }
        public static void Release(Vector3 position) { mousePosition = position; up = true; }
        internal static void EndFrame() => down = up = false;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class Scene
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Awake and Start once each, Update, then the coroutines resume.</summary>
        public static void Frame()
        {
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.awoken))
            {
                b.awoken = true;
                Call(b, "Awake", null);
            }
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start", null);
            }
            foreach (MonoBehaviour b in behaviours)
                Call(b, "Update", null);
            foreach (MonoBehaviour b in behaviours)
                foreach (IEnumerator routine in b.routines.ToArray())
                {
                    b.routines.Remove(routine);
                    if (routine.MoveNext())
                        b.routines.Add(routine);
                }
            Input.EndFrame();
        }

        public static void SetField(Object target, string field, object value) =>
            target.GetType().GetField(field, Any).SetValue(target, value);

        public static void Clear()
        {
            objects.Clear();
            PlayerPrefs.values.Clear();
            Input.EndFrame();
        }

        internal static void Call(object target, string method, object value)
        {
            MethodInfo m = target.GetType().GetMethod(method, Any);
            m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEditor
{
    public static class Handles
    {
        /// <summary>
        /// Logs the label instead of drawing it in the Scene view as Unity does.
        /// </summary>
        public static void Label(UnityEngine.Vector3 position, string text, UnityEngine.GUIStyle style) =>
            UnityEngine.Debug.Log("Label " + text + " at " + position + " in " + style.normal.textColor);
    }
}
