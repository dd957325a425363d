// Stand-in for the Unity engine (UnityEngine): the members the game's scripts call, and the
// frame loop (Engine) that the example's host drives. There is no renderer, physics or audio:
// sounds and pages are printed, contacts come from the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, which overloads == so that a destroyed object compares equal to null, this
    /// class keeps plain reference equality: a destroyed object stays non-null, and only the
    /// destroyed flag and Engine.objects show that it is gone.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>
        /// Unity delays destruction until the end of the frame and accepts components too; here it
        /// happens at once, and anything that is not a GameObject fails the cast.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = (GameObject)obj;
            go.destroyed = true;
            Engine.objects.Remove(go);
            go.transform.parent?.children.Remove(go.transform);
            foreach (Transform child in go.transform.children.ToList())
                Destroy(child.gameObject);
        }

        // Copies the hierarchy; references inside it are pointed at the copy's own objects.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, null, map);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in map.Values.OfType<Component>())
                foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    object value = field.GetValue(c);
                    if (value is Object o && map.ContainsKey(o))
                        field.SetValue(c, map[o]);
                    else if (value is Object[] array)
                    {
                        var copied = (Object[])array.Clone();
                        for (int i = 0; i < copied.Length; i++)
                            if (copied[i] != null && map.ContainsKey(copied[i]))
                                copied[i] = map[copied[i]];
                        field.SetValue(c, copied);
                    }
                }
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(original.name) { tag = original.tag };
            go.SetActive(original.activeSelf);
            go.transform.parent = parent;
            go.transform.localPosition = original.transform.localPosition;
            go.transform.localRotation = original.transform.localRotation;
            map[original] = go;
            map[original.transform] = go.transform;
            foreach (Component c in original.components.Skip(1))
                map[c] = go.Attach(c.Clone());
            foreach (Transform child in original.transform.children.ToList())
                Copy(child.gameObject, go.transform, map);
            return go;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Unlike Unity, switching active sends no OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        /// <summary>
        /// Unity sends Awake and OnEnable as a component is added; this stub sends neither, here or
        /// in Engine, and Start waits for the next Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() => Attach(new T());

        internal T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            c.started = false;
            components.Add(c);
            return c;
        }

        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool started;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.Schedule(this, time, methodName, null);
        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        // As in Unity, changing the parent keeps the world position and rotation.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Out.WriteLine("sound " + clip.name);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static float Distance(Vector3 a, Vector3 b) { Vector3 d = a - b; return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        // Unity's order: about z, then x, then y.
        public static Quaternion Euler(float x, float y, float z) => Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
            var q = new Quaternion(a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t, a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public struct Matrix4x4
    {
        /// <summary>
        /// Unity builds a transform matrix; this stub ignores all three arguments and returns a
        /// default matrix.
        /// </summary>
        public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) => new Matrix4x4();
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class GUIStyle
    {
    }

    public static class GUI
    {
        public static Matrix4x4 matrix;
        /// <summary>
        /// Unlike Unity, Box draws nothing and Button reads no pointer: it is true only while the
        /// host's click, kept for one Frame, lies within the rectangle.
        /// </summary>
        public static void Box(Rect position, string text, GUIStyle style) { }

        public static bool Button(Rect r, string text, GUIStyle style) => Engine.click is Vector3 c
            && c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class StaticBatchingUtility
    {
        /// <summary>
        /// Unlike Unity, which merges the children's meshes for static batching, this does nothing.
        /// </summary>
        public static void Combine(GameObject root) { }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Input
    {
        public static Vector3 acceleration;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed values, where Unity reports the device's real screen size.
        /// </summary>
        public static int width => 1280;
        public static int height => 800;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log.WriteLine(message);
        public static void LogError(object message) => Engine.Log.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Unity writes prefs to disk; here they live only in this dictionary, which the host
        /// clears and prints in key order.
        /// </summary>
        public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();
        public static int GetInt(string key) => saved.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => saved.TryGetValue(key, out object v) && v is float f ? f : 0;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void SetFloat(string key, float value) => saved[key] = value;
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static void LoadLevel(string name) => Engine.pendingLevel = name;
        /// <summary>
        /// Unity opens the address in a browser; this only prints it.
        /// </summary>
        public static void OpenURL(string url) => Engine.Out.WriteLine("open " + url);
    }

    // What Unity's player does each frame; the host builds the scenes and calls Frame.
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        public static TextWriter Out = Console.Out;
        public static TextWriter Log = Console.Error;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        public static Vector3? click;
        internal static string pendingLevel;
        static readonly List<(MonoBehaviour owner, float at, int frame, string method, IEnumerator routine)> timers =
            new List<(MonoBehaviour, float, int, string, IEnumerator)>();
        static float clock;
        static int frame;

        public static void Reset()
        {
            objects.Clear();
            timers.Clear();
            pendingLevel = null;
            click = null;
            clock = 0;
            Time.timeScale = 1;
        }

        public static void Load(string level)
        {
            foreach (GameObject o in objects.ToList())
                if (o.transform.parent == null)
                    Object.Destroy(o);
            timers.Clear();
            string name = scenes.Keys.First(k => k.Equals(level, StringComparison.OrdinalIgnoreCase));
            Application.loadedLevelName = name;
            scenes[name]();
            Out.WriteLine("scene " + name);
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            clock += Time.deltaTime;
            List<MonoBehaviour> fresh;
            while ((fresh = Running().Where(b => !b.started).ToList()).Count > 0)
                foreach (MonoBehaviour b in fresh)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            // Unity may run FixedUpdate zero or several times a frame on its own fixed step; here
            // it runs exactly once per Frame.
            SendAll("FixedUpdate");
            SendAll("Update");
            foreach (var t in timers.Where(t => t.frame < frame && t.at <= clock).ToList())
            {
                timers.Remove(t);
                if (t.owner.gameObject.destroyed)
                    continue;
                if (t.routine != null)
                    Step(t.owner, t.routine);
                else
                    Send(t.owner, t.method);
            }
            SendAll("OnGUI");
            click = null;
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                Load(level);
            }
        }

        // A contact: each side's behaviours hear of the other.
        public static void Contact(GameObject a, GameObject b)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                foreach (MonoBehaviour m in self.components.OfType<MonoBehaviour>().ToList())
                {
                    // Unity sends either trigger or collision messages, depending on the
                    // colliders; this stub sends both to every behaviour, and adds a Collider to
                    // the other side when it has none.
                    Send(m, "OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
                    Send(m, "OnCollisionEnter", new Collision { gameObject = other });
                }
        }

        internal static void Schedule(MonoBehaviour owner, float seconds, string method, IEnumerator routine) =>
            timers.Add((owner, clock + seconds, frame, method, routine));

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                Schedule(owner, (routine.Current as WaitForSeconds)?.seconds ?? 0, null, routine);
        }

        static bool IsRunning(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        static void SendAll(string message)
        {
            foreach (MonoBehaviour b in Running().ToList())
                if (IsRunning(b))
                    Send(b, message);
        }

        static IEnumerable<MonoBehaviour> Running() =>
            objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(IsRunning);

        // Messages go to private methods by name, as Unity sends them; a script's exception is logged.
        static void Send(MonoBehaviour target, string message, object argument = null)
        {
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            try
            {
                method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Log.WriteLine(e.InnerException);
            }
        }
    }
}
