// Stand-in for the Unity engine (UnityEngine; not served by any registry here): a plain engine
// without renderer or physics. GameObjects, components and the MonoBehaviour life (Awake, Start,
// Update, OnDestroy called by name, as Unity does), transforms, Resources read from
// Assets/Resources, PlayerPrefs kept in memory, and the math types, with only the members that the
// project calls. Host, at the end, is not Unity's: it is the call through which the host runs frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>
    /// Destroy takes the object and its children down at once, and OnDestroy runs inside this call.
    /// Unity waits until the end of the current frame, so code that reads the object later in the
    /// same frame sees null here but a live object in Unity.
    /// </summary>
    public class Object
    {
        string _name;

        [NonSerialized]
        internal bool destroyed;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// As in Unity, a destroyed object compares equal to null.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object && this == (Object)other;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static void Destroy(Object obj)
        {
            if (!IsNull(obj)) obj.DestroyNow();
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            var root = RootOf(original);
            return Clone(original, root.transform.position, root.transform.rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Clone(original, position, rotation);
        }

        /// <summary>
        /// The first active component of type T in the scene, or null.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.InScene().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }

        static GameObject RootOf(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var component = original as Component;
            return component != null ? component.gameObject : (GameObject)original;
        }

        /// <summary>
        /// Copies the whole GameObject tree with its components; references to objects inside the
        /// original tree point at their copies, other references stay as they are.
        /// </summary>
        static T Clone<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var root = RootOf(original);
            var map = new Dictionary<Object, Object>();
            var copy = CloneTree(root, map);
            copy.name = root.name + "(Clone)";
            foreach (var pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.AwakeTree();
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name);
            // Inactive while it is built, so that nothing wakes before its fields are copied.
            copy.activeSelf = false;
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                map[component] = copy.Attach((Component)Activator.CreateInstance(component.GetType(), true));
            }
            foreach (var child in original.transform.children)
            {
                var childCopy = CloneTree(child.gameObject, map);
                childCopy.transform.SetParent(copy.transform, false);
            }
            copy.activeSelf = original.activeSelf;
            return copy;
        }

        /// <summary>
        /// Every instance field that lacks NonSerialized is copied, including private fields
        /// without SerializeField, and lists and arrays are shared by reference. Unity's
        /// Instantiate copies only serialized fields and gives the clone its own serialized lists,
        /// so such fields can differ between this stub and Unity.
        /// </summary>
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (var type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((field.Attributes & FieldAttributes.NotSerialized) != 0) continue;
                    var value = field.GetValue(from);
                    var reference = value as Object;
                    Object mapped;
                    if (!ReferenceEquals(reference, null) && map.TryGetValue(reference, out mapped)) value = mapped;
                    field.SetValue(to, value);
                }
            }
        }
    }

    public sealed class GameObject : Object
    {
        static readonly List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        readonly bool isAsset;
        bool _activeSelf = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false)
        {
        }

        /// <summary>
        /// An asset (a prefab that Resources loads) belongs to no scene: it is never updated or found.
        /// </summary>
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            transform = Attach(new Transform());
            if (!asset) all.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return _activeSelf; }
            internal set { _activeSelf = value; }
        }

        public bool activeInHierarchy
        {
            get { return _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        bool inScene
        {
            get
            {
                var top = transform;
                while (top.parent != null) top = top.parent;
                return !destroyed && !top.gameObject.isAsset;
            }
        }

        internal static List<GameObject> InScene()
        {
            return all.Where(g => g.inScene).ToList();
        }

        /// <summary>
        /// Only the flag is set and components are woken; unlike Unity, no OnEnable or OnDisable is
        /// ever called.
        /// </summary>
        public void SetActive(bool value)
        {
            _activeSelf = value;
            AwakeTree();
        }

        public T AddComponent<T>() where T : Component
        {
            var component = Attach((T)Activator.CreateInstance(typeof(T), true));
            if (activeInHierarchy && inScene) component.TryAwake();
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Only an exact name matches, while Unity's GameObject.Find also takes a path with
        /// slashes, which finds nothing here.
        /// </summary>
        public static GameObject Find(string name)
        {
            return InScene().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        }

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Wakes every component that has not woken yet, once the object is active in the scene.
        /// </summary>
        internal void AwakeTree()
        {
            if (!activeInHierarchy || !inScene) return;
            foreach (var component in components.ToArray()) component.TryAwake();
            foreach (var child in transform.children.ToArray()) child.gameObject.AwakeTree();
        }

        internal override void DestroyNow()
        {
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyNow();
            foreach (var component in components.ToArray()) component.DestroyNow();
            if (transform.parent != null) transform.parent.children.Remove(transform);
            all.Remove(this);
            destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual void TryAwake()
        {
        }

        internal override void DestroyNow()
        {
            gameObject.components.Remove(this);
            destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized]
        internal bool awoken;
        [NonSerialized]
        internal bool started;

        internal override void TryAwake()
        {
            if (awoken) return;
            awoken = true;
            Call("Awake");
        }

        internal override void DestroyNow()
        {
            if (awoken) Call("OnDestroy");
            base.DestroyNow();
        }

        /// <summary>
        /// Calls the script's method of that name, public or private, when it has one.
        /// </summary>
        internal void Call(string method)
        {
            for (var type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null) continue;
                try
                {
                    m.Invoke(this, null);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get { return _parent; } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Vector3 position
        {
            // Parent scale is ignored in both directions, while Unity scales a child's offset by
            // its parents' localScale, so positions under a scaled parent differ from Unity's.
            get { return _parent == null ? localPosition : _parent.rotation * localPosition + _parent.position; }
            set { localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position); }
        }

        public Quaternion rotation
        {
            get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
            set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }

        /// <summary>
        /// Keeps the world position and rotation, as Unity does by default.
        /// </summary>
        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            var worldPosition = position;
            var worldRotation = rotation;
            if (_parent != null) _parent.children.Remove(this);
            _parent = parent;
            if (parent != null) parent.children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
            }
            gameObject.AwakeTree();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public class Sprite : Object { }

    public static class Resources
    {
        /// <summary>
        /// Reads Assets/Resources/path: a TextAsset from .json or .txt, a Sprite from .png, a
        /// prefab GameObject from .prefab; null when no such file is there.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            var file = Application.dataPath + "/Resources/" + path;
            var name = Path.GetFileName(path);
            if (systemTypeInstance == typeof(TextAsset))
            {
                foreach (var extension in new[] { ".json", ".txt" })
                {
                    if (File.Exists(file + extension)) return new TextAsset(File.ReadAllText(file + extension)) { name = name };
                }
            }
            else if (systemTypeInstance == typeof(Sprite) && File.Exists(file + ".png"))
            {
                // The Sprite holds only its name; no image data is read from the .png.
                return new Sprite { name = name };
            }
            else if (systemTypeInstance == typeof(GameObject) && File.Exists(file + ".prefab"))
            {
                // The prefab is an empty GameObject with only a Transform, because nothing in the
                // .prefab file is read; Unity's loaded prefab carries its saved components and
                // children.
                return new GameObject(name, true);
            }
            return null;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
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
        public static string dataPath { get { return Environment.CurrentDirectory + "/Assets"; } }
        public static string persistentDataPath { get { return Environment.CurrentDirectory + "/PersistentData"; } }
        public static int targetFrameRate { get; set; } = -1;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static bool mouseButtonDown;

        public static bool GetMouseButtonDown(int button)
        {
            // Button 0 is the only one ever reported; Unity also reports buttons 1 and 2.
            return button == 0 && mouseButtonDown;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float minInclusive, float maxInclusive)
        {
            // NextDouble stays below 1, so the result never reaches maxInclusive, which Unity's
            // float Range can return.
            return minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
        }

        public static int Range(int minInclusive, int maxExclusive)
        {
            return maxExclusive <= minInclusive ? minInclusive : random.Next(minInclusive, maxExclusive);
        }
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

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        /// <summary>
        /// Degrees about Z, then X, then Y, as Unity turns them.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
        }

        public static Quaternion Inverse(Quaternion q)
        {
            return new Quaternion(-q.x, -q.y, -q.z, q.w);
        }

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360.0;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var p = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
            return new Vector3(p.x, p.y, p.z);
        }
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

        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
    }

    /// <summary>
    /// Not Unity's: the host's side of the engine. It builds scenes through sceneBuilder, presses
    /// the mouse button and runs frames.
    /// </summary>
    public static class Host
    {
        internal static string activeScene = "";
        internal static string pendingScene;

        /// <summary>
        /// Builds the objects of the scene of that name, as Unity loads a scene.
        /// </summary>
        public static Action<string> sceneBuilder;

        /// <summary>
        /// Destroys the scene's objects, then builds the named scene at once.
        /// </summary>
        public static void OpenScene(string name)
        {
            pendingScene = null;
            foreach (var gameObject in SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects()) Object.Destroy(gameObject);
            activeScene = name;
            sceneBuilder(name);
        }

        /// <summary>
        /// The left mouse button goes down in the next frame.
        /// </summary>
        public static void PressMouseButton()
        {
            Input.mouseButtonDown = true;
        }

        /// <summary>
        /// One frame: Start where it is due, then Update, then the tweens, then a pending scene load.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var behaviours = GameObject.InScene().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started).ToList())
            {
                if (!Runs(behaviour)) continue;
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (var behaviour in behaviours)
            {
                if (behaviour.started && Runs(behaviour)) behaviour.Call("Update");
            }
            DG.Tweening.DOTween.Update(deltaTime);
            Input.mouseButtonDown = false;
            if (pendingScene != null) OpenScene(pendingScene);
        }

        static bool Runs(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.awoken && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }
    }
}
