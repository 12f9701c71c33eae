// Stand-in for the Unity engine, not the engine itself: only the members the game's scripts call, and the host's
// part (Engine) that runs them as Unity does: lifecycle messages, frames, coroutines, SendMessage and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's side: what Unity's player does around the scripts.</summary>
    public static class Engine
    {
        public static RuntimePlatform Platform = RuntimePlatform.WindowsEditor;
        public static string Scene = "";
        public static bool HasQuit;
        public static double Now;
        public static readonly List<string> Log = new List<string>();
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> Kept = new HashSet<GameObject>();
        static readonly List<Routine> Routines = new List<Routine>();
        internal static KeyCode? Pressed;

        /// <summary>Holds the key down for the next frame.</summary>
        public static void Press(KeyCode key) => Pressed = key;

        /// <summary>Plays one frame: Start where due, Update, then the coroutines whose wait is over.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds;
            Now += seconds;
            var live = Live.ToList();
            foreach (var component in live.Where(c => !c.started))
            {
                component.started = true;
                component.Message("Start");
            }
            foreach (var component in live.Where(c => c.gameObject.activeSelf))
                component.Message("Update");
            foreach (var routine in Routines.Where(r => r.Due <= Now).ToList())
                if (Routines.Remove(routine)) Run(routine);
            Pressed = null;
        }

        /// <summary>The components of the active objects.</summary>
        internal static IEnumerable<MonoBehaviour> Live => Objects.Where(o => o.activeSelf).SelectMany(o => o.Components);

        /// <summary>Empties the scene and the clock, as a new start of the game.</summary>
        public static void Reset()
        {
            Objects.Clear();
            Kept.Clear();
            Routines.Clear();
            Log.Clear();
            Now = 0;
            Scene = "";
            HasQuit = false;
        }

        internal static void Run(Routine routine)
        {
            if (!routine.Body.MoveNext()) return;
            routine.Due = Now + ((routine.Body.Current as WaitForSeconds)?.Seconds ?? 0);
            Routines.Add(routine);
        }

        internal static void Wake(MonoBehaviour component)
        {
            if (!component.awake)
            {
                component.awake = true;
                component.Message("Awake");
            }
            component.Message("OnEnable");
        }

        internal static void Destroy(GameObject gameObject)
        {
            gameObject.SetActive(false);
            foreach (var component in gameObject.Components.Where(c => c.awake))
                component.Message("OnDestroy");
            Objects.Remove(gameObject);
            Routines.RemoveAll(r => r.Owner.gameObject == gameObject);
        }

        internal class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public double Due;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// This takes only a GameObject here; Unity also takes a component and keeps its object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => Engine.Kept.Add((GameObject)target);

        /// <summary>The first component of type T on an active object, as Unity finds it.</summary>
        public static T FindObjectOfType<T>() where T : Object =>
            Engine.Live.OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal readonly List<MonoBehaviour> Components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        /// <summary>Adds the component; an active object wakes it at once, an inactive one when it is activated.</summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            Components.Add(component);
            if (activeSelf) Engine.Wake(component);
            return component;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            foreach (var component in Components.ToList())
            {
                if (value) Engine.Wake(component);
                else component.Message("OnDisable");
            }
        }

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        /// <summary>Calls the method by name on each of the object's components, private ones too.</summary>
        public void SendMessage(string methodName, object value)
        {
            var received = false;
            foreach (var component in Components.ToList())
                received |= component.Message(methodName, value);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class MonoBehaviour : Object
    {
        internal bool awake, started;

        public GameObject gameObject { get; internal set; }

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        /// <summary>
        /// This returns nothing here; Unity's gives a Coroutine that can be stopped.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Run(new Engine.Routine { Owner = this, Body = routine });

        public static void print(object message) => Debug.Log(message);

        /// <summary>Runs a message of the engine's; an exception in it is logged and the game goes on, as in Unity.</summary>
        internal bool Message(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return false;
            try
            {
                method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
            return true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Log.Add(message?.ToString());
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.Pressed == key;
    }

    public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }

    public static class Application
    {
        public static RuntimePlatform platform => Engine.Platform;

        /// <summary>
        /// This quits on any platform here; in Unity, Quit is ignored in the Editor.
        /// </summary>
        public static void Quit() => Engine.HasQuit = true;
    }

    public class WaitForSeconds
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds) => Seconds = seconds;
    }

    /// <summary>Saved settings; kept in memory for the game's run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> Ints = new Dictionary<string, int>();

        public static int GetInt(string key) => Ints.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => Ints[key] = value;
    }

    public class AudioClip : Object { }

    public class AudioSource : MonoBehaviour
    {
        public readonly List<AudioClip> Played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            Played.Add(clip);
            Debug.Log("AudioSource plays " + clip.name);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Makes the scene the active one; the objects that DontDestroyOnLoad did not keep go.</summary>
        public static void LoadScene(string sceneName)
        {
            // The scene loads at once here; Unity finishes a LoadScene in the next frame.
            Engine.Scene = sceneName;
            foreach (var gameObject in Engine.Objects.Except(Engine.Kept).ToList())
                Engine.Destroy(gameObject);
        }
    }
}
