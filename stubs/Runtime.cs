// Stand-in for the Unity engine: time, input, stored preferences, scenes, resources, drawing state,
// plain 2D physics and audio. Drawing and sound are state only; playing a clip prints its name.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        internal static bool down, up, held;
        internal static Vector3 mouse;
        internal static TouchPhase phase = TouchPhase.Ended;
        internal static readonly HashSet<string> keys = new HashSet<string>();

        public static Vector3 mousePosition => mouse;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKeyDown(string name) => keys.Contains(name);
        /// <summary>
        /// Counts the mouse as one touch while the button is held and in the frame it is let go, in
        /// this stub; Unity's touchCount counts only real touches and stays 0 for a mouse.
        /// </summary>
        public static int touchCount => held || up ? 1 : 0;
        public static Touch GetTouch(int index) => new Touch { phase = phase, position = mouse };

        internal static void Press(Vector2 p) { mouse = Camera.WorldToScreen(p); down = held = true; phase = TouchPhase.Began; }
        internal static void Move(Vector2 p) { mouse = Camera.WorldToScreen(p); phase = TouchPhase.Moved; }
        internal static void Release() { up = true; held = false; phase = TouchPhase.Ended; }
        internal static void EndFrame()
        {
            down = up = false;
            keys.Clear();
            if (held) phase = TouchPhase.Stationary;
        }
        internal static void Reset() { EndFrame(); held = false; mouse = Camera.WorldToScreen(Vector2.zero); phase = TouchPhase.Ended; }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
        /// <summary>Every key with its value, for the host.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All() => values.ToArray();
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public class AsyncOperation
    {
        internal int scene;
        public bool allowSceneActivation = true;
        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        static int Index(string name) => Engine.scenes.FindIndex(s => s.name == name);
        /// <summary>The scene comes in at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.pending_load = index;
        public static void LoadLevel(string name) => LoadLevel(Index(name));
        /// <summary>The scene comes in at the end of the first frame in which allowSceneActivation is true.</summary>
        public static AsyncOperation LoadLevelAsync(string name)
        {
            var op = new AsyncOperation { scene = Index(name) };
            Engine.pending_async = op;
            return op;
        }
    }

    public static class Resources
    {
        /// <summary>The prefab or asset registered at the path; elsewhere a blank placeholder.</summary>
        public static Object Load(string path) => Engine.Load(path, typeof(GameObject));
        public static T Load<T>(string path) where T : Object => (T)Engine.Load(path, typeof(T));
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is fixed at 720 by 1280 pixels in this stub; Unity reports the size of the
        /// actual display or window.
        /// </summary>
        public static int width => 720;
        public static int height => 1280;
    }

    public class Camera
    {
        public static Camera main { get; internal set; } = new Camera();
        /// <summary>
        /// Starts as the identity, and ScreenToWorldPoint below never reads it, so changing it does
        /// not change that mapping; in Unity the projection follows the camera's size or field of
        /// view.
        /// </summary>
        public Matrix4x4 projectionMatrix = Matrix4x4.identity;
        /// <summary>An orthographic view ten world units tall, centred on the origin: 128 pixels a unit.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            new Vector3((position.x - Screen.width / 2f) / 128f, (position.y - Screen.height / 2f) / 128f, position.z);
        internal static Vector3 WorldToScreen(Vector2 point) =>
            new Vector3(point.x * 128f + Screen.width / 2f, point.y * 128f + Screen.height / 2f, 0);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log("" + message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped in this stub; Unity keeps it in the attribute's header field
        /// for the Inspector.
        /// </summary>
        public HeaderAttribute(string header) { }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // ---- drawing state ----

    public class Sprite : Object { }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material material_;
        /// <summary>
        /// The first read makes a plain white Material in this stub; Unity instead returns a copy
        /// of the renderer's shared material.
        /// </summary>
        public Material material { get => material_ ??= new Material(); set => material_ = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    // ---- physics ----

    public class Collider2D : Behaviour
    {
        /// <summary>A box of this size, scaled by the object's scale.</summary>
        public Vector2 size = new Vector2(1, 1);
    }

    public class BoxCollider2D : Collider2D { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        /// <summary>A push over one physics step of 0.02 s, on a body of mass 1.</summary>
        public void AddForce(Vector2 force) => velocity = velocity + force * 0.02f;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>The front collider (lowest z) at the point, or null.</summary>
        public static Collider2D OverlapPoint(Vector2 point) => Engine.ColliderAt(point);
    }

    // ---- audio ----

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play()
        {
            if (enabled && clip != null) Engine.Print("plays " + clip.name);
        }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Print("plays " + clip.name);
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1f;
    }
}
