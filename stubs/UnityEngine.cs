// Stand-in for the Unity engine: the members src/ calls, and the host's levels and frame loop.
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

        /// <summary>
        /// Only null tests false here; in Unity a destroyed object does too.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;

        public static void DontDestroyOnLoad(Object o) => ((GameObject)o).kept = true;

        /// <summary>
        /// Unity defers destruction to the end of the frame; this stub removes the object at once.
        /// </summary>
        public static void Destroy(GameObject o)
        {
            o.parts.OfType<MonoBehaviour>().Where(c => c.started).ToList().ForEach(c => Application.Call(c, "OnDestroy"));
            GameObject.all.Remove(o);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal List<IEnumerator> routines = new List<IEnumerator>();

        /// <summary>
        /// Unity runs a coroutine to its first yield at once and honours the waits it yields; here
        /// it first steps on the next Frame and then once a frame whatever it yields.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => routines.Add(routine);

        public void StopAllCoroutines() => routines.Clear();
    }

    public class GameObject : Object
    {
        public static List<GameObject> all = new List<GameObject>();
        public string tag;
        GameObject parent;
        public List<Component> parts = new List<Component>();
        internal bool kept;
        bool self = true;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            all.Add(this);
        }

        public bool active
        {
            get => self && (parent == null || parent.active);
            set => self = value;
        }

        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            parts.Add(c);
            return c;
        }

        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(g => g.active && g.tag == tag).ToArray();
    }

    public class Sprite : Object
    {
    }

    public static class Time
    {
        public static float timeScale = 1;
        internal static float frame;

        public static float deltaTime => frame * timeScale;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        // Filled by the host in build order.
        public static (string name, Action build)[] levels;
        public static int loadedLevel;
        public static bool quit;

        public static void LoadLevel(string name) => LoadLevel(Array.FindIndex(levels, l => l.name == name));

        public static void LoadLevel(int index)
        {
            GameObject.all.Where(g => !g.kept).ToList().ForEach(Object.Destroy);
            loadedLevel = index;
            levels[index].build();
        }

        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        public static void Quit() => quit = true;

        // Start before a component's first Update, then Update, then its coroutines.
        public static void Frame(float seconds)
        {
            Time.frame = seconds;
            foreach (var g in GameObject.all.ToList())
            {
                foreach (var c in g.parts.OfType<MonoBehaviour>())
                {
                    if (!g.active)
                    {
                        continue;
                    }
                    if (!c.started)
                    {
                        c.started = true;
                        Call(c, "Start");
                    }
                    Call(c, "Update");
                    c.routines.RemoveAll(r => !r.MoveNext());
                }
            }
        }

        /// <summary>
        /// Only non-public Start and Update are found here; Unity calls them whatever their access.
        /// </summary>
        internal static void Call(MonoBehaviour c, string method) => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.SocialPlatforms
{
}
