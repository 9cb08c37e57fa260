// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement). The engine is not
// rebuilt: these are only the members the scripts of src/ call, plus Application.Frame (the player loop),
// Input.Press and new Collision(other), with which the start does the engine's part, and PlayerPrefs.DeleteAll,
// with which each test starts from no save.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Here only null gives false; in Unity a destroyed object also gives false.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Application.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;
        public Transform transform { get; }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls methodName, private ones too, on each MonoBehaviour of this object while it is active.
        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                if (activeSelf) behaviour.Call(methodName, value);
        }

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        /// <summary>
        /// A tag that is not defined gives an empty array here; Unity throws for it.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Application.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) =>
            Application.invokes.Add((this, methodName, Application.time + time));

        public bool IsInvoking(string methodName) =>
            Application.invokes.Any(i => i.target == this && i.method == methodName);

        public static void print(object message) => Debug.Log(message);

        internal void Call(string methodName, params object[] args) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles;

        /// <summary>
        /// The angles are only summed here; Unity keeps eulerAngles within 0 to 360.
        /// </summary>
        public void Rotate(float x, float y, float z)
        {
            eulerAngles.x += x;
            eulerAngles.y += y;
            eulerAngles.z += z;
        }
    }

    public class Collider : Behaviour { }
    public class BoxCollider : Collider { }
    public class MeshCollider : Collider { }
    public class Canvas : Behaviour { }
    public class RuntimeAnimatorController : Object { }

    public class Collision
    {
        public Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and are lost when the process ends; Unity saves them on the
        /// device.
        /// </summary>
        static readonly Dictionary<string, int> ints = new();

        public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public enum KeyCode { P }

    public static class Input
    {
        static KeyCode? pressed, down;

        // The start presses a key; GetKeyDown sees it in the next frame.
        public static void Press(KeyCode key) => pressed = key;

        public static bool GetKeyDown(KeyCode key) => down == key;

        internal static void NextFrame() => (down, pressed) = (pressed, null);
    }

    public static class Application
    {
        internal static readonly List<GameObject> objects = new();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new();
        internal static float time;

        public static int loadedLevel { get; private set; }
        public static string loadedLevelName => "Scene " + loadedLevel;
        public static bool quitAsked { get; private set; }

        // Ends the current scene, its objects and pending Invokes; scenes are not written, the start builds them.
        public static void LoadLevel(int index)
        {
            objects.Clear();
            invokes.Clear();
            loadedLevel = index;
        }

        public static void Quit() => quitAsked = true;

        // A renderer is not rebuilt: the screenshot is a blank placeholder file.
        public static void CaptureScreenshot(string filename, int superSize) => File.WriteAllBytes(filename, []);

        // The player loop: Start once on each behaviour of an active object, then Update of each enabled one,
        // then the Invokes that were due before this frame.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            Input.NextFrame();
            var waiting = invokes.ToList();
            var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            // Start is called here even on a disabled behaviour; Unity calls Start only once the
            // script is enabled.
            foreach (var behaviour in behaviours.Where(b => !b.started && b.gameObject.activeSelf))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.enabled && b.gameObject.activeSelf))
                behaviour.Call("Update");
            foreach (var invoke in waiting.Where(i => i.due <= time))
            {
                invokes.Remove(invoke);
                invoke.target.Call(invoke.method);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Application.loadedLevelName };
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Image : Behaviour { }

    public class Text : Behaviour
    {
        public string text;
    }
}
