// Stand-in for the Unity engine (UnityEngine): only the members that src/ calls, and Host, the
// player loop's part that the example and the tests play. Worked out from its callers, not Unity's
// code. What a device would show or open is one line on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        /// <summary>
        /// Marks the object destroyed at once, so it tests false immediately; Unity waits until the
        /// end of the frame and also destroys a GameObject's children, which this stub leaves
        /// alive.
        /// </summary>
        public static void Destroy(Object o)
        {
            o.destroyed = true;
            if (o is GameObject g)
            {
                GameObject.all.Remove(g);
                g.components.ForEach(c => c.destroyed = true);
            }
        }

        /// <summary>
        /// Takes only a GameObject and throws InvalidCastException for a component, which Unity
        /// accepts as meaning its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object o) => ((GameObject)o).kept = true;

        /// <summary>A copy of a GameObject and its components, placed at position and rotation.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var from = (GameObject)(Object)original;
            var copy = new GameObject(from.name + "(Clone)") { tag = from.tag, active = from.active };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Copies only the components, shallowly; Unity also copies the children and repoints
            // references within the copy.
            foreach (var c in from.components.Skip(1)) copy.Attach(c.Copy());
            return (T)(Object)copy;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        /// <summary>
        /// Only sets the flag: unlike Unity, no OnEnable or OnDisable runs, and components added
        /// while inactive never get Awake.
        /// </summary>
        public void SetActive(bool value) => active = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (active) Host.Send(c, "Awake");
            return c;
        }

        /// <summary>Calls the method, private or not, on every component that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            // Also reaches inactive objects and stays silent when no method matches, where Unity
            // sends nothing to inactive objects and by default logs an error for a missing
            // receiver.
            foreach (var c in components.ToList()) Host.Send(c, methodName, value);
        }

        public static GameObject Find(string name) => all.Find(g => g.active && g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        /// <summary>
        /// An undefined tag gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(g => g.active && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal class Timer
        {
            internal float wait;
            internal Func<float?> next;
        }

        internal bool started;
        List<Timer> timers = new List<Timer>();

        /// <summary>Runs the routine to its first yield now; the rest waits out its WaitForSeconds.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (Step(routine) is float wait) timers.Add(new Timer { wait = wait, next = () => Step(routine) });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            timers.Add(new Timer { wait = time, next = () => { Host.Send(this, methodName); return repeatRate; } });
        }

        public static void print(object message) => Console.WriteLine(message);

        static float? Step(IEnumerator routine) =>
            routine.MoveNext() ? ((routine.Current as WaitForSeconds)?.seconds ?? 0f) : (float?)null;

        internal void Tick(float deltaTime)
        {
            foreach (var t in timers.ToList())
            {
                if ((t.wait -= deltaTime) > 0) continue;
                float? next = t.next();
                if (next == null) timers.Remove(t);
                else t.wait += next.Value;
            }
        }

        internal override Component Copy()
        {
            var c = (MonoBehaviour)base.Copy();
            c.started = false;
            c.timers = new List<Timer>();
            return c;
        }
    }

    /// <summary>World position and rotation; a parent only gives the root.</summary>
    public class Transform : Component
    {
        /// <summary>
        /// Children do not follow when a parent moves, unlike Unity.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        public Transform root => parent == null ? this : parent.root;

        /// <summary>Turns about the local axes, in degrees.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

        public void LookAt(Vector3 worldPosition)
        {
            if (Vector3.Distance(position, worldPosition) > 0) rotation = Quaternion.LookRotation(worldPosition - position);
        }
    }

    public class Collider : Component { }

    public class AudioSource : Behaviour { }

    public enum ForceMode { Impulse }

    /// <summary>A body of mass 1: an impulse changes its velocity, and each frame moves it by that.</summary>
    public class Rigidbody : Component
    {
        /// <summary>
        /// Unlike Unity's default Rigidbody, no gravity acts on it.
        /// </summary>
        public Vector3 velocity;
        public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
    }

    public class Sprite : Object { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => key == Host.heldKey;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("Open URL " + url);

        internal static bool loading;

        /// <summary>At the end of the next frame, ends every object not kept by DontDestroyOnLoad; no scene files exist to load.</summary>
        public static void LoadLevelAsync(int index)
        {
            Console.WriteLine("Load level " + index);
            loading = true;
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);
        public override string ToString() => $"({x}, {y}, {width}, {height})";
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720, where Unity reports the real screen.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public static class GUI
    {
        public static void Box(Rect position, string text) => Console.WriteLine($"GUI box {position}: {text}");
    }

    /// <summary>The host's part, not Unity's API: a held key, a reset, and one frame of the player loop.</summary>
    public static class Host
    {
        public static KeyCode heldKey;

        public static void Reset()
        {
            GameObject.all.Clear();
            Application.loading = false;
            Time.timeScale = 1;
            heldKey = KeyCode.None;
        }

        /// <summary>Start once, Update, due invokes and coroutines, rigidbodies moved, OnGUI, then a level load.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            foreach (var b in Running().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in Running()) Send(b, "Update");
            foreach (var b in Running()) b.Tick(Time.deltaTime);
            foreach (var g in GameObject.all.Where(g => g.active))
                foreach (var body in g.components.OfType<Rigidbody>()) g.transform.position += body.velocity * Time.deltaTime;
            foreach (var b in Running()) Send(b, "OnGUI");
            if (!Application.loading) return;
            Application.loading = false;
            foreach (var g in GameObject.all.Where(g => !g.transform.root.gameObject.kept).ToList()) Object.Destroy(g);
        }

        static List<MonoBehaviour> Running() => GameObject.all.Where(g => g.active)
            .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

        internal static void Send(Component c, string methodName, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            c.GetType().GetMethods(flags).FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length)?.Invoke(c, args);
        }
    }
}
