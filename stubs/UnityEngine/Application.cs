// Stand-in for the Unity engine, not Unity itself: the build list, scene loads and the frame loop
// (physics triggers, Start, Update, coroutines, Destroy), with the static services the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The build list, registered by the host: each scene's name and the builder that creates its objects.</summary>
        public static (string name, Action build)[] levels = new (string, Action)[0];
        /// <summary>Told the name of each scene once it is loaded, before its Awake calls.</summary>
        public static Action<string> sceneLoaded;
        public static bool quit;
        public static int loadedLevel = -1;
        public static string loadedLevelName = "";

        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<GameObject> doomed = new List<GameObject>();
        internal static bool loading;
        static int next = -1;
        static double clock;
        static List<(Collider, Collider)> contacts = new List<(Collider, Collider)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resume;
        }

        /// <summary>Loads at the end of the current frame.</summary>
        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= levels.Length) Debug.Log("[engine] no scene " + index + " in the build");
            else next = index;
        }

        public static void LoadLevel(string name)
        {
            int index = Array.FindIndex(levels, l => l.name == name);
            if (index < 0) Debug.Log("[engine] no scene " + name + " in the build");
            else next = index;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("[open] " + url);
        }

        public static void Quit()
        {
            Debug.Log("[quit] the application quits");
            quit = true;
        }

        static void Load(int index)
        {
            foreach (var g in scene) g.destroyed = true;
            scene = new List<GameObject>();
            routines.Clear();
            contacts.Clear();
            doomed.Clear();
            loadedLevel = index;
            loadedLevelName = levels[index].name;
            loading = true;
            levels[index].build();
            loading = false;
            if (sceneLoaded != null) sceneLoaded(loadedLevelName);
            Awaken(scene.ToList());
        }

        /// <summary>Awake on each behaviour of these objects that is active in hierarchy when its turn comes.</summary>
        internal static void Awaken(List<GameObject> objects)
        {
            foreach (var g in objects)
                foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
                    if (g.activeInHierarchy) b.Wake();
        }

        /// <summary>
        /// One frame: game time moves on by a frame's scaled time, Start, physics while time runs,
        /// Update, coroutines, Destroy, then a pending scene load. What became live in the frame of
        /// a running scene starts at its end, before the host's next input, as Unity starts it
        /// before the next frame's input; a new scene starts in its first frame.
        /// </summary>
        public static void Step()
        {
            clock += Time.deltaTime * Time.timeScale;
            StartLive();
            if (Time.timeScale > 0) Physics();
            foreach (var b in Behaviours())
                if (Live(b) && b.started) Send(b, "Update");
            foreach (var r in routines.ToList())
                if (routines.Contains(r) && clock >= r.resume - 1e-6) Advance(r);
            foreach (var d in doomed)
                foreach (var g in scene.Where(g => g.IsUnder(d)).ToList())
                {
                    g.destroyed = true;
                    scene.Remove(g);
                }
            if (doomed.Count > 0) StopCoroutines();
            doomed.Clear();
            Input.down = null;
            if (next >= 0)
            {
                int index = next;
                next = -1;
                Load(index);
            }
            else StartLive();
        }

        static List<MonoBehaviour> Behaviours()
        {
            return scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        static void StartLive()
        {
            foreach (var b in Behaviours())
                if (Live(b) && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
        }

        static bool Live(MonoBehaviour b)
        {
            return b.enabled && b.gameObject.activeInHierarchy;
        }

        /// <summary>Moves each body by its velocity, then sends the trigger messages of each overlapping pair to both sides.</summary>
        static void Physics()
        {
            float step = Time.deltaTime * Time.timeScale;
            foreach (var g in scene.Where(g => g.activeInHierarchy).ToList())
            {
                var body = g.GetComponent<Rigidbody>();
                if (body != null) g.transform.position += body.velocity * step;
            }
            var cols = scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).ToList();
            var now = new List<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    bool moving = a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null;
                    if ((a.isTrigger || b.isTrigger) && moving && a.Overlaps(b)) now.Add((a, b));
                }
            var before = contacts;
            contacts = now;
            foreach (var (a, b) in now)
            {
                if (!before.Contains((a, b)))
                {
                    Tell(a, b, "OnTriggerEnter");
                    Tell(b, a, "OnTriggerEnter");
                }
                Tell(a, b, "OnTriggerStay");
                Tell(b, a, "OnTriggerStay");
            }
        }

        static void Tell(Collider self, Collider other, string message)
        {
            foreach (var b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (self.gameObject.activeInHierarchy) Send(b, message, other);
        }

        /// <summary>Calls the message on the behaviour by reflection, public or private; an exception is logged, as Unity does.</summary>
        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var key = (b.GetType(), message);
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
                methods[key] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log("[error] " + b.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
        }

        static void Advance(Routine r)
        {
            bool more;
            try
            {
                more = r.body.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log("[error] " + r.owner.GetType().Name + " coroutine: " + e.GetType().Name + ": " + e.Message);
                more = false;
            }
            if (!more) routines.Remove(r);
            else r.resume = clock + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
        }

        /// <summary>A coroutine ends with its object's deactivation or destruction.</summary>
        internal static void StopCoroutines()
        {
            routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The game time one frame of the host covers at timeScale 1.</summary>
        public static float deltaTime = 0.05f;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static KeyCode? down;

        /// <summary>For the host: the key is down for the next frame.</summary>
        public static void Press(KeyCode key)
        {
            down = key;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down == key;
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Resources
    {
        /// <summary>A clip named after the file under the Resources folder beside the build output; null where there is none.</summary>
        public static Object Load(string path, Type type)
        {
            var dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var file = Path.GetFileName(path);
            if (!Directory.Exists(dir) || !Directory.GetFiles(dir).Any(f => Path.GetFileNameWithoutExtension(f) == file)) return null;
            return new AudioClip { name = file };
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
