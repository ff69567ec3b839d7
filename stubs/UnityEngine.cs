// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the members
// the scripts in src/ call, plus the state example/ drives them with. It draws nothing and simulates no physics.
using System.Collections;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height) { }
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }

    public class Transform
    {
        public Vector3 position, eulerAngles;
        public Transform parent;
        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
        public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
        public void SetParent(Transform parent) => this.parent = parent;
    }

    public class GameObject
    {
        public static List<GameObject> scene = new();
        public string name, tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform = new();
        public List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.FirstOrDefault(o => o.activeSelf && o.name == name);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public static List<(float at, IEnumerator routine)> waiting = new();

        public void StartCoroutine(IEnumerator routine) => Resume(routine);

        /// <summary>
        /// Each yielded value is cast to WaitForSeconds, so a routine that yields null or another
        /// instruction throws here, unlike Unity, which treats null as a wait of one frame.
        /// </summary>
        public static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((Time.time + ((WaitForSeconds)routine.Current).seconds, routine));
        }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [Flags]
    public enum RigidbodyConstraints { FreezePositionY = 4 }

    public class Rigidbody : Component
    {
        public Vector3 force;
        public RigidbodyConstraints constraints;
        /// <summary>
        /// Forces are only summed into a field and nothing moves, unlike Unity, where AddForce
        /// changes the body's velocity in the physics step.
        /// </summary>
        public void AddForce(Vector3 f) => force = new Vector3(force.x + f.x, force.y + f.y, force.z + f.z);
    }

    public class Collider : Component { }

    public class Animator : Component
    {
        public Dictionary<string, bool> bools = new();
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class AudioClip { }

    public class AudioSource : Component
    {
        public bool mute;
        public int plays;
        public void PlayOneShot(AudioClip clip, float volumeScale) => plays++;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        public static float deltaTime, time, timeScale = 1;
    }

    public enum KeyCode { W, Escape }

    public static class Input
    {
        public static KeyCode? held;
        public static bool down;
        public static bool GetKey(KeyCode key) => held == key;
        public static bool GetKeyDown(KeyCode key) => down && held == key;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";

        /// <summary>
        /// Values are kept as key=value lines in a text file in the working directory, read anew on
        /// each call and rewritten on each SetInt, unlike Unity's own platform store.
        /// </summary>
        static Dictionary<string, int> Saved() => File.Exists(file)
            ? File.ReadLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new();

        public static int GetInt(string key) => Saved().GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            var saved = Saved();
            saved[key] = value;
            File.WriteAllLines(file, saved.Select(p => $"{p.Key}={p.Value}"));
        }
    }

    public static class Application
    {
        public static bool quit;
        /// <summary>
        /// Only a flag is set, which Player's input loop checks, whereas Unity ends the running
        /// player.
        /// </summary>
        public static void Quit() => quit = true;
        public static void OpenURL(string url) => Console.WriteLine("open " + url);
        [Obsolete("Use SceneManager.LoadScene")]
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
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
        public static string active, requested;
        public static Scene GetActiveScene() => new() { name = active };
        public static void LoadScene(string name) => requested = name;
    }
}
