// A stand-in for the Unity engine.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Only null counts as false here, unlike Unity, where a destroyed object also counts as
        /// false.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new();
        internal List<Component> components = new();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// Inactive objects are found too, unlike Unity, which finds only active ones.
        /// </summary>
        public static GameObject Find(string name) => all.Find(g => g.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls Start or Update, private or public, on each component, as the engine does.
        public void SendMessage(string methodName) => components.ToList().ForEach(c =>
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null));
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>
        /// Inactive children are included, unlike Unity, whose default call leaves them out.
        /// </summary>
        public T[] GetComponentsInChildren<T>() =>
            gameObject.components.OfType<T>()
                .Concat(GameObject.all.Where(g => g.transform.parent == transform).SelectMany(g => g.transform.GetComponentsInChildren<T>()))
                .ToArray();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public class LineRenderer : Component
    {
        readonly Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public Vector3 GetPosition(int index) => positions[index];
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class ExecuteInEditModeAttribute : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        static Scene active;
        /// <summary>
        /// The scene changes at once here, unlike Unity, which finishes loading on the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) => active = new Scene(sceneName);
        public static Scene GetActiveScene() => active;
    }
}

namespace UnityEngine.Playables
{
    public class PlayableDirector : Component
    {
        public double time, duration;
        bool playing;
        public void Play() => playing = true;
        public void Pause() => playing = false;

        // The engine moves a playing director on each frame.
        void Update()
        {
            if (playing)
            {
                time += Time.deltaTime;
            }
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerSnapshot : Object
    {
        public static AudioMixerSnapshot current;
        public void TransitionTo(float timeToReach) => current = this;
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}
