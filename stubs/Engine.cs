// Stand-in for the Unity engine: objects, components, the life of a script, scenes and the frame
// loop. It holds only what the game's scripts call and behaves as the engine does for them, headless:
// nothing is drawn or heard. The host and the tests drive it through the Engine class at the end.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string object_name = "";
        internal bool destroyed;

        public virtual string name { get => object_name; set => object_name = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool a_null = a is null || a.destroyed, b_null = b is null || b.destroyed;
            if (a_null || b_null) return a_null && b_null;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name + " (" + GetType().Name + ")";

        public static Object Instantiate(Object original) => Engine.Clone(original, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (obj is null || obj.destroyed) return;
            Engine.to_destroy.Add((obj, Time.time + t));
        }
        public static void DontDestroyOnLoad(Object target)
        {
            var g = target as GameObject ?? (target as Component)?.gameObject;
            if (g != null) g.kept = true;
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active_self = true, awake, asset, kept;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            awake = Engine.defer_wake == 0;
            Engine.objects.Add(this);
        }

        internal void Attach(Component c) { c.go = this; components.Add(c); }

        public bool activeSelf => active_self;
        public bool activeInHierarchy => active_self && (transform.parent_ == null || transform.parent_.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active_self == value) return;
            var before = Engine.ActiveSubtree(this);
            active_self = value;
            Engine.ActiveChanged(before, Engine.ActiveSubtree(this));
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            // Like the engine's serializer, no public string or array field is left null.
            foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
                if (f.FieldType.IsArray && f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            }
            Attach(c);
            if (awake && !asset && activeInHierarchy) Engine.WakeComponent(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent_)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            var c = GetComponent<T>();
            if (c != null) return c;
            foreach (var child in transform.children)
            {
                c = child.gameObject.GetComponentInChildren<T>();
                if (c != null) return c;
            }
            return default;
        }

        public void SendMessage(string methodName) => SendMessage(methodName, SendMessageOptions.RequireReceiver);
        /// <summary>
        /// Scripts on an inactive object receive the message here too; Unity sends no messages to
        /// inactive objects, and it logs a missing receiver as an error rather than a plain log
        /// line.
        /// </summary>
        public void SendMessage(string methodName, SendMessageOptions options)
        {
            bool received = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToArray())
                received |= Engine.Call(b, methodName);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// The name must match whole; Unity also reads a name with slashes as a path down the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws an exception for
        /// an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        bool enabled_ = true;
        public bool enabled
        {
            get => enabled_;
            set
            {
                if (enabled_ == value) return;
                enabled_ = value;
                if (this is MonoBehaviour b && b.awoken && !go.asset && go.activeInHierarchy)
                    Engine.Call(b, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled => enabled_ && go != null && !destroyed && go.activeInHierarchy;
    }

    public class Coroutine { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started, awoken;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Step(new Engine.Routine { owner = this, body = routine });
            return new Coroutine();
        }
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        internal Transform parent_;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        static float Div(float a, float b) => b == 0 ? 0 : a / b;
        static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(Div(a.x, b.x), Div(a.y, b.y), Div(a.z, b.z));

        public Vector3 lossyScale => parent_ == null ? localScale : Vector3.Scale(parent_.lossyScale, localScale);
        public Vector3 position
        {
            get => parent_ == null ? localPosition : parent_.position + parent_.rotation * Vector3.Scale(parent_.lossyScale, localPosition);
            set => localPosition = parent_ == null ? value : Div(parent_.rotation.inverse * (value - parent_.position), parent_.lossyScale);
        }
        public Quaternion rotation
        {
            get => parent_ == null ? localRotation : parent_.rotation * localRotation;
            set => localRotation = parent_ == null ? value : parent_.rotation.inverse * value;
        }
        public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value); }

        public Transform parent
        {
            get => parent_;
            set
            {
                if (ReferenceEquals(parent_, value)) return;
                var before = Engine.ActiveSubtree(gameObject);
                Vector3 p = position, s = lossyScale;
                Quaternion r = rotation;
                parent_?.children.Remove(this);
                parent_ = value;
                parent_?.children.Add(this);
                position = p;
                rotation = r;
                localScale = parent_ == null ? s : Div(s, parent_.lossyScale);
                // An object put under a prefab asset becomes part of that asset.
                if (parent_ != null && parent_.gameObject.asset) Engine.Prefab(gameObject);
                Engine.ActiveChanged(before, Engine.ActiveSubtree(gameObject));
            }
        }
        internal void SetParentKeepLocal(Transform p) { parent_ = p; p.children.Add(this); }

        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
    }

    /// <summary>
    /// The engine's part, for the host and the tests only: the scene list, building scenes and
    /// prefabs, running frames, the player's input, and what the scene holds.
    /// </summary>
    public static class Engine
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; public int frame; }
        internal class Invocation { public MonoBehaviour owner; public string method; public float next, rate; }

        public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        public static readonly List<string> log = new List<string>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float at)> to_destroy = new List<(Object, float)>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        /// <summary>What an outside service answers on the next frame.</summary>
        internal static readonly List<Action> next_frame = new List<Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static int defer_wake, frame_count;
        internal static int pending_load = -1;
        internal static AsyncOperation pending_async;
        static GameObject pressed, hovered;
        static bool moved;

        /// <summary>Prints a line for the player and keeps it in the log.</summary>
        public static void Print(string line)
        {
            Console.WriteLine(line);
            Log(line);
        }
        internal static void Log(string line)
        {
            log.Add(line);
            if (log.Count > 2000) log.RemoveRange(0, 1000);
        }

        /// <summary>The scene's active objects.</summary>
        public static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed && g.activeInHierarchy).ToArray();
        /// <summary>Every object of the scene, active or not.</summary>
        public static IEnumerable<GameObject> All() => objects.Where(g => !g.destroyed).ToArray();

        /// <summary>Builds objects, then wakes them, as the engine does when a scene or prefab loads.</summary>
        public static void Build(Action build)
        {
            defer_wake++;
            try { build(); }
            finally { defer_wake--; }
            WakeAll();
        }

        /// <summary>Takes an object out of the scene as a prefab asset that fields can point at.</summary>
        public static GameObject Prefab(GameObject g)
        {
            foreach (var t in Subtree(g)) { t.asset = true; objects.Remove(t); }
            return g;
        }

        /// <summary>Registers a prefab or asset for a Resources path.</summary>
        public static void Register(string path, Object asset)
        {
            if (asset is GameObject g) Prefab(g);
            resources[path] = asset;
        }

        internal static Object Load(string path, Type type)
        {
            // A path with no registered asset yields a blank asset, which is stored for later
            // loads, where Unity's Resources.Load returns null.
            if (resources.TryGetValue(path, out var found) && type.IsInstanceOfType(found)) return found;
            string last = path.Substring(path.LastIndexOf('/') + 1);
            Object blank;
            if (type == typeof(Sprite)) blank = new Sprite { name = last };
            else if (type == typeof(AudioClip)) blank = new AudioClip { name = last };
            else
            {
                defer_wake++;
                blank = Prefab(new GameObject(last));
                defer_wake--;
            }
            resources[path] = blank;
            return blank;
        }

        public static void LoadScene(int index)
        {
            foreach (var g in objects.ToArray())
                if (g.transform.parent_ == null && !g.kept) DestroyNow(g);
            pending_load = -1;
            pending_async = null;
            pressed = hovered = null;
            Camera.main = new Camera();
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].name;
            Build(scenes[index].build);
        }

        /// <summary>Runs one frame of the given length, in the engine's order.</summary>
        public static void Frame(float seconds = 1f / 30f)
        {
            frame_count++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            var answers = next_frame.ToArray();
            next_frame.Clear();
            foreach (var a in answers) a();
            StartPass();
            Physics();
            MouseEvents();
            foreach (var b in Behaviours()) if (b.started && b.isActiveAndEnabled) Call(b, "Update");
            foreach (var i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || i.owner.destroyed || !i.owner.go.activeInHierarchy || Time.time < i.next) continue;
                if (i.rate > 0) i.next += i.rate; else i.next = Time.time;
                Call(i.owner, i.method);
            }
            foreach (var r in routines.ToArray())
            {
                if (!routines.Contains(r)) continue;
                if (r.owner.destroyed || !r.owner.go.activeInHierarchy) { routines.Remove(r); continue; }
                if (r.frame >= frame_count || Time.time < r.until) continue;
                routines.Remove(r);
                Step(r);
            }
            foreach (var b in Behaviours()) if (b.started && b.isActiveAndEnabled) Call(b, "LateUpdate");
            foreach (var d in to_destroy.ToArray())
            {
                if (d.at > Time.time) continue;
                to_destroy.Remove(d);
                if (d.obj is GameObject g) DestroyNow(g);
                else if (d.obj is Component c && !c.destroyed)
                {
                    // A destroyed component gets OnDisable but no OnDestroy, unlike in Unity.
                    if (c is MonoBehaviour b && b.isActiveAndEnabled) Call(b, "OnDisable");
                    c.destroyed = true;
                    c.go.components.Remove(c);
                }
            }
            if (pending_async != null && pending_async.allowSceneActivation)
            {
                var op = pending_async;
                LoadScene(op.scene);
                op.isDone = true;
            }
            else if (pending_load >= 0) LoadScene(pending_load);
            Input.EndFrame();
        }

        /// <summary>Runs frames of 1/30 s for the given time.</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - 1e-4f; t += 1f / 30f) Frame();
        }

        public static void Press(Vector2 point) { Input.Press(point); moved = false; }
        public static void Move(Vector2 point) { Input.Move(point); moved = true; }
        public static void Release() => Input.Release();
        public static void Key(string name) => Input.keys.Add(name);

        /// <summary>The app goes to the background and comes back.</summary>
        public static void Pause()
        {
            // Both calls come back to back, and OnApplicationFocus is never sent, which Unity also
            // sends when an app loses and regains focus.
            foreach (var state in new[] { true, false })
                foreach (var b in Behaviours()) if (b.go.activeInHierarchy) Call(b, "OnApplicationPause", state);
        }

        /// <summary>Clears the scene, the clock, the input and the stored preferences.</summary>
        public static void Reset()
        {
            foreach (var g in objects.ToArray()) if (g.transform.parent_ == null) DestroyNow(g);
            objects.Clear();
            to_destroy.Clear(); invokes.Clear(); routines.Clear(); log.Clear(); next_frame.Clear();
            pending_load = -1; pending_async = null; pressed = hovered = null;
            Time.time = 0; Time.timeScale = 1; Time.deltaTime = 0;
            Input.Reset();
            PlayerPrefs.DeleteAll();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Camera.main = new Camera();
            Random.rng = new System.Random(1);
            SocialPlatforms.Local.Reset();
            ChartboostSDK.Chartboost.Reset();
            Advertisements.Advertisement.Reset();
        }

        // ---- the life of a script ----

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();

        static void StartPass()
        {
            for (int round = 0; round < 20; round++)
            {
                var fresh = Behaviours().Where(b => !b.started && b.awoken && b.isActiveAndEnabled).ToArray();
                if (fresh.Length == 0) return;
                foreach (var b in fresh)
                {
                    if (b.started || !b.isActiveAndEnabled) continue;
                    b.started = true;
                    // A Start written as an IEnumerator is only called here, so its body never
                    // runs; Unity runs such a Start as a coroutine.
                    Call(b, "Start");
                }
            }
        }

        internal static void WakeComponent(Component c)
        {
            if (c is not MonoBehaviour b || b.awoken) return;
            b.awoken = true;
            Call(b, "Awake");
            if (b.isActiveAndEnabled) Call(b, "OnEnable");
        }

        internal static void WakeAll()
        {
            if (defer_wake > 0) return;
            foreach (var g in objects.ToArray())
            {
                if (g.asset || g.destroyed || !g.activeInHierarchy) continue;
                g.awake = true;
                foreach (var c in g.components.ToArray()) WakeComponent(c);
            }
        }

        internal static List<GameObject> Subtree(GameObject g)
        {
            var list = new List<GameObject> { g };
            for (int i = 0; i < list.Count; i++) list.AddRange(list[i].transform.children.Select(t => t.gameObject));
            return list;
        }
        internal static List<GameObject> ActiveSubtree(GameObject g) => Subtree(g).Where(o => o.activeInHierarchy).ToList();

        internal static void ActiveChanged(List<GameObject> before, List<GameObject> after)
        {
            foreach (var g in before.Except(after))
            {
                if (g.asset) continue;
                foreach (var b in g.components.OfType<MonoBehaviour>().ToArray()) if (b.awoken && b.enabled) Call(b, "OnDisable");
                routines.RemoveAll(r => r.owner.go == g);
            }
            foreach (var g in after.Except(before))
            {
                if (g.asset) continue;
                foreach (var b in g.components.OfType<MonoBehaviour>().ToArray()) if (b.awoken && b.isActiveAndEnabled) Call(b, "OnEnable");
            }
            WakeAll();
        }

        static void DestroyNow(GameObject root)
        {
            root.transform.parent_?.children.Remove(root.transform);
            foreach (var g in Subtree(root))
            {
                if (g.destroyed) continue;
                if (!g.asset && g.activeInHierarchy)
                    foreach (var b in g.components.OfType<MonoBehaviour>().ToArray()) if (b.awoken && b.enabled) Call(b, "OnDisable");
                // Destroyed scripts get OnDisable but never OnDestroy, which Unity calls on each
                // script of a destroyed object.
                g.destroyed = true;
                foreach (var c in g.components) c.destroyed = true;
                objects.Remove(g);
                invokes.RemoveAll(i => i.owner.go == g);
                routines.RemoveAll(r => r.owner.go == g);
            }
        }

        internal static void Step(Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Error(r.owner, e); return; }
            if (!more) return;
            r.frame = frame_count;
            // Only WaitForSeconds sets a wait; any other yielded value, including a nested
            // IEnumerator or Coroutine, waits one frame, while Unity waits for a nested coroutine
            // to finish.
            r.until = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            routines.Add(r);
        }

        static MethodInfo Method(Type type, string name, int argc)
        {
            if (methods.TryGetValue((type, name, argc), out var m)) return m;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc);
            return methods[(type, name, argc)] = m;
        }

        /// <summary>Calls a script's message method by name, whatever its access; false when it has none.</summary>
        internal static bool Call(MonoBehaviour b, string name, params object[] args)
        {
            var m = Method(b.GetType(), name, args.Length);
            if (m == null) return false;
            try { m.Invoke(b, args); }
            catch (TargetInvocationException e) { Error(b, e.InnerException); }
            return true;
        }

        static void Error(MonoBehaviour b, Exception e)
        {
            string line = e.GetType().Name + " in " + b.GetType().Name + " on " + b.go?.name + ": " + e.Message;
            Console.Error.WriteLine(line);
            Log(line);
        }

        // ---- prefabs ----

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            defer_wake++;
            GameObject root;
            try
            {
                root = CloneTree(src, null, map);
                foreach (var pair in map)
                    if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
                root.name = src.name + "(Clone)";
                root.transform.localPosition = position ?? src.transform.position;
                root.transform.localRotation = rotation ?? src.transform.rotation;
            }
            finally { defer_wake--; }
            WakeAll();
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name) { tag = src.tag, active_self = src.active_self };
            map[src] = g;
            map[src.transform] = g.transform;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            if (parent != null) g.transform.SetParentKeepLocal(parent);
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                g.Attach(copy);
                map[c] = copy;
            }
            foreach (var child in src.transform.children.ToArray()) CloneTree(child.gameObject, g.transform, map);
            return g;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform) return;
            if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
            bool script = from is MonoBehaviour;
            for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!script || f.IsPublic) f.SetValue(to, Map(f.GetValue(from), map));
            if (from is Renderer r) ((Renderer)to).material = new Material { color = r.material.color };
        }

        static object Map(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (value is Array a)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Map(copy.GetValue(i), map), i);
                return copy;
            }
            // Values other than engine objects and arrays pass as the same reference, so a List or
            // other collection is shared between original and clone, whereas Unity gives a clone
            // its own serialized list.
            return value;
        }

        // ---- physics and input ----

        internal static Rect Box(Collider2D c)
        {
            // The box is centred on the transform and ignores its rotation, which a Unity collider
            // follows.
            var p = c.transform.position;
            var s = c.transform.lossyScale;
            float w = Math.Abs(c.size.x * s.x), h = Math.Abs(c.size.y * s.y);
            return new Rect { xMin = p.x - w / 2, xMax = p.x + w / 2, yMin = p.y - h / 2, yMax = p.y + h / 2 };
        }

        static Collider2D[] Colliders() =>
            Live().SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToArray();

        internal static Collider2D ColliderAt(Vector2 p) =>
            Colliders().Where(c => Box(c).Contains(p)).OrderBy(c => c.transform.position.z).FirstOrDefault();

        static void Physics()
        {
            // Physics runs once per rendered frame with that frame's length, not on Unity's fixed
            // timestep, and it moves bodies without any collision response.
            foreach (var body in Live().SelectMany(g => g.components.OfType<Rigidbody2D>()).ToArray())
            {
                body.velocity = body.velocity + new Vector2(0, -9.81f * body.gravityScale * Time.deltaTime);
                body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
            }
            var all = Colliders();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    var a = all[i]; var b = all[j];
                    // Any overlapping pair of enabled colliders on different objects gets
                    // OnTriggerStay2D, with no Rigidbody2D or trigger flag needed, and
                    // OnTriggerEnter2D and OnTriggerExit2D are never sent, unlike Unity.
                    if (a.go == b.go || !Box(a).Overlaps(Box(b))) continue;
                    Send(a.go, "OnTriggerStay2D", b);
                    Send(b.go, "OnTriggerStay2D", a);
                }
        }

        /// <summary>Calls a message on every enabled script of an object.</summary>
        static void Send(GameObject g, string message, params object[] args)
        {
            if (g == null) return;
            foreach (var b in g.components.OfType<MonoBehaviour>().ToArray()) if (b.isActiveAndEnabled) Call(b, message, args);
        }

        static void MouseEvents()
        {
            // Only exit, down, drag, up and up-as-button are sent; Unity also sends OnMouseEnter
            // and OnMouseOver.
            var over = ColliderAt(Camera.main.ScreenToWorldPoint(Input.mousePosition))?.gameObject;
            if (hovered != null && !ReferenceEquals(hovered, over)) Send(hovered, "OnMouseExit");
            hovered = over;
            // OnMouseDrag follows only on frames where the pointer moved, while Unity sends it
            // each frame the button is held.
            if (Input.GetMouseButtonDown(0)) { pressed = over; Send(pressed, "OnMouseDown"); }
            else if (Input.held && moved) Send(pressed, "OnMouseDrag");
            if (Input.GetMouseButtonUp(0))
            {
                Send(pressed, "OnMouseUp");
                if (pressed != null && ReferenceEquals(pressed, over)) Send(pressed, "OnMouseUpAsButton");
                pressed = null;
            }
            moved = false;
        }
    }

    internal struct Rect
    {
        public float xMin, xMax, yMin, yMax;
        public bool Contains(Vector2 p) => p.x >= xMin && p.x <= xMax && p.y >= yMin && p.y <= yMax;
        public bool Overlaps(Rect o) => xMin <= o.xMax && o.xMin <= xMax && yMin <= o.yMax && o.yMin <= yMax;
    }
}
