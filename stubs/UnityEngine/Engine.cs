// Stand-in for the Unity engine (not Unity itself): the engine's static services that the game's
// scripts call, and Player, the stand-in's own player loop that opens scenes, runs frames and
// describes what the open scene shows in place of a renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// Fixed and writable here, unlike Unity, where Screen.width and height are read-only and
        /// report the real window.
        /// </summary>
        public static int width = 1280, height = 720;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool clicked;
        /// <summary>
        /// Only button 0 is reported here; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && clicked; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>
    /// Held only in memory for this process, unlike Unity, which keeps PlayerPrefs on disk between
    /// runs.
    /// </summary>
    public static class PlayerPrefs
    {
        // The one in-memory store (the stand-in's own, not a Unity API).
        public static readonly SortedDictionary<string, object> store = new SortedDictionary<string, object>();

        static T Get<T>(string key, T fallback)
        {
            object value;
            return store.TryGetValue(key, out value) && value is T ? (T)value : fallback;
        }

        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static void SetInt(string key, int value) { store[key] = value; }
        public static void SetFloat(string key, float value) { store[key] = value; }
        public static void SetString(string key, string value) { store[key] = value; }
        public static bool HasKey(string key) { return store.ContainsKey(key); }
        public static void DeleteAll() { store.Clear(); }
    }

    public static class GUI
    {
        public static Matrix4x4 matrix;
        public static Color contentColor;
        internal static List<KeyValuePair<Rect, string>> labels = new List<KeyValuePair<Rect, string>>();

        /// <summary>
        /// Only records the text and rectangle, ignoring the style; Unity draws the label.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) { labels.Add(new KeyValuePair<Rect, string>(position, text)); }
    }

    public static class Application
    {
        public static string loadedLevelName = "";

        public static void LoadLevel(string name)
        {
            if (Player.scenes.ContainsKey(name)) Player.pending = name;
            else Debug.Log("no scene named " + name);
        }

        public static float GetStreamProgressForLevel(string name) { return Player.scenes.ContainsKey(name) ? 1 : 0; }
    }

    public static class Physics
    {
        // The nearest active object whose enabled box holds the ray's x and y, along +z.
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
        {
            hit = new RaycastHit();
            foreach (GameObject o in GameObject.scene)
            {
                BoxCollider box = o.GetComponent<BoxCollider>();
                Vector3 p = o.transform.position;
                float distance = p.z - ray.origin.z;
                if (box == null || !box.enabled || !o.activeInHierarchy || distance < 0 || distance > maxDistance) continue;
                // Tests only the origin's x and y against the unscaled box, ignoring the ray's
                // direction and the object's scale, unlike Unity's raycast.
                if (Math.Abs(ray.origin.x - p.x) > box.size.x / 2 || Math.Abs(ray.origin.y - p.y) > box.size.y / 2) continue;
                maxDistance = distance;
                hit.transform = o.transform;
                hit.collider = box;
            }
            return hit.collider != null;
        }
    }

    // The stand-in's own player loop (not a Unity API).
    public static class Player
    {
        public const float step = 0.02f;
        // Scene name to the builder that creates its objects; names match without regard to case.
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        internal static string pending;
        static List<KeyValuePair<double, IEnumerator>> routines = new List<KeyValuePair<double, IEnumerator>>();
        static double now;

        internal static void StartCoroutine(IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            routines.Add(new KeyValuePair<double, IEnumerator>(now + (wait == null ? 0 : wait.seconds), routine));
        }

        static void Call(MonoBehaviour script, string method)
        {
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) ((Action)m.CreateDelegate(typeof(Action), script))();
        }

        static List<MonoBehaviour> Scripts()
        {
            return GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        static bool Live(MonoBehaviour script) { return script.enabled && script.gameObject.activeInHierarchy; }

        public static void Frame()
        {
            if (pending != null)
            {
                GameObject.scene.Clear();
                routines.Clear();
                Application.loadedLevelName = scenes.Keys.First(k => scenes.Comparer.Equals(k, pending));
                pending = null;
                Debug.Log("scene: " + Application.loadedLevelName);
                scenes[Application.loadedLevelName]();
            }
            Time.deltaTime = step;
            now += step;
            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour s in scripts)
                if (!s.started && Live(s))
                {
                    s.started = true;
                    // Awake and Start run back to back per script, unlike Unity, where each Awake
                    // in a loaded scene runs before any Start.
                    Call(s, "Awake");
                    Call(s, "Start");
                }
            foreach (MonoBehaviour s in scripts)
                if (Live(s)) Call(s, "Update");
            List<KeyValuePair<double, IEnumerator>> due = routines.FindAll(r => r.Key <= now + 1e-6);
            routines.RemoveAll(r => r.Key <= now + 1e-6);
            foreach (KeyValuePair<double, IEnumerator> r in due) StartCoroutine(r.Value);
            GUI.labels.Clear();
            foreach (MonoBehaviour s in Scripts())
                if (Live(s)) Call(s, "OnGUI");
            Input.clicked = false;
        }

        public static void Click(Vector2 point)
        {
            Input.mousePosition = new Vector3(point.x, point.y, 0);
            Input.clicked = true;
            Frame();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++) Frame();
        }

        // In place of a renderer: what the open scene shows.
        public static string Describe()
        {
            StringBuilder text = new StringBuilder("scene " + Application.loadedLevelName + "\n");
            foreach (GameObject o in GameObject.scene.Where(o => o.activeInHierarchy))
            {
                GUITexture gui = o.guiTexture;
                SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
                if (gui != null && gui.enabled)
                    text.AppendLine("  " + o.name + " " + gui.GetScreenRect() + " alpha " + gui.color.a + " texture " + (gui.texture == null ? "none" : gui.texture.name));
                if (sprite != null && sprite.enabled)
                    text.AppendLine("  " + o.name + " sprite at " + o.transform.position);
            }
            foreach (KeyValuePair<Rect, string> label in GUI.labels)
                text.AppendLine("  label " + label.Value + " at " + label.Key);
            return text.ToString();
        }
    }
}
