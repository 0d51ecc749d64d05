// Stand-in for the Unity engine, written from the callers in src/: only the members they call,
// and those that example/ and tests/ use to play the engine's part. It renders nothing.
using System.Globalization;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        static List<GameObject> made = new List<GameObject>();
        List<Component> components = new List<Component>();
        public string tag;
        public Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            made.Add(this);
        }

        // The object made last under that name.
        public static GameObject Find(string name) { return made.FindLast(o => o.name == name); }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { name = name, gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method, private ones too, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            // When no component has the method, nothing happens and nothing is logged, whereas
            // Unity's default SendMessage logs an error when there is no receiver.
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) { Debug.Log(message); }
    }

    public class Collider : Component { }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Texture : Object { }

    public class Transform
    {
        public Quaternion rotation;

        public void Rotate(Vector3 eulers)
        {
            Vector3 angles = rotation.eulerAngles;
            rotation = Quaternion.Euler(angles.x + eulers.x, angles.y + eulers.y, angles.z + eulers.z);
        }
    }

    // Kept as its Euler angles, each in [0, 360).
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };
        }

        static float Wrap(float angle) { return (angle % 360 + 360) % 360; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 left = new Vector3(-1, 0, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
    }

    // Set by whatever runs the frames.
    public static class Time
    {
        public static float deltaTime, time;
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Application
    {
        /// <summary>
        /// Both only log here, whereas Unity's LoadLevel loads the named scene and OpenURL opens
        /// the address.
        /// </summary>
        public static void LoadLevel(string name) { Debug.Log("Loading level " + name); }
        public static void OpenURL(string url) { Debug.Log("Opening " + url); }
    }

    public enum QualityLevel { Fastest, Good, Fantastic }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel;
    }

    // Kept in PlayerPrefs.txt in the working directory, one key=value a line.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> keys = new Dictionary<string, string>();

        static PlayerPrefs()
        {
            foreach (string line in File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
            {
                int split = line.IndexOf('=');
                if (split > 0)
                {
                    keys[line.Remove(split)] = line.Substring(split + 1);
                }
            }
        }

        public static bool HasKey(string key) { return keys.ContainsKey(key); }
        public static string GetString(string key) { return keys.GetValueOrDefault(key, ""); }

        public static void SetString(string key, string value)
        {
            keys[key] = value;
            // The whole file is rewritten on every set, so each value is on disk at once, whereas
            // Unity writes PlayerPrefs to disk on quit or on PlayerPrefs.Save.
            File.WriteAllLines(FileName, keys.Select(k => k.Key + "=" + k.Value));
        }

        public static float GetFloat(string key)
        {
            float value;
            float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static void SetFloat(string key, float value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }

        public static int GetInt(string key)
        {
            int value;
            int.TryParse(GetString(key), out value);
            return value;
        }

        public static void DeleteAll()
        {
            keys.Clear();
            File.Delete(FileName);
        }
    }

    public static class Social
    {
        public static ISocialPlatform Active;
        public static ILocalUser localUser { get { return Active.localUser; } }
        public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ShowAchievementsUI();
        void ReportScore(long score, string board, Action<bool> callback);
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        /// <summary>
        /// This is a plain field with no clamping, so any float reads back as set, whereas Unity's
        /// Slider maps normalizedValue onto its min and max and keeps it within 0 to 1.
        /// </summary>
        public float normalizedValue;
    }

    public class Text : Component
    {
        public string text;
    }

    public class Button : Component { }
}
