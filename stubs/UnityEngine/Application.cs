// Stand-in for the Unity engine: Application, Screen, GUI, Debug, PlayerPrefs (in memory),
// Resources (the prefabs that the host registered) and SerializeField.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>
        /// The device's connection; the host switches it.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static event Action quitting;

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            // Only prints and raises quitting; the process goes on until Host's loop sees quit,
            // whereas in Unity a built player ends.
            quitting?.Invoke();
        }
    }

    public static class Screen
    {
        public static int width
        {
            // A fixed 1280 in this stub, where Unity reports the device's screen width.
            get { return 1280; }
        }
    }

    public static class GUI
    {
        internal static List<string> shown = new List<string>();

        public static void Label(Rect position, string text)
        {
            shown.Add("label \"" + text + "\" at " + position.x + ", " + position.y);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogException(Exception exception)
        {
            Console.WriteLine(exception.GetType().Name + ": " + exception.Message + Environment.NewLine + exception.StackTrace);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only and for ints only, so nothing survives the process, unlike Unity,
        /// which saves PlayerPrefs between runs.
        /// </summary>
        internal static Dictionary<string, int> prefs = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return prefs.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }
    }

    public static class Resources
    {
        static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>
        /// The host's part: the object and its children become a prefab, out of the scene.
        /// </summary>
        public static void Register(string path, GameObject prefab)
        {
            prefabs[path] = prefab;
            Engine.objects.RemoveAll(found => found == prefab || Below(found.transform, prefab.transform));
        }

        static bool Below(Transform child, Transform root)
        {
            return child.parent != null && (child.parent == root || Below(child.parent, root));
        }

        public static Object Load(string path)
        {
            return prefabs.TryGetValue(path, out GameObject prefab) ? prefab : null;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            return Load(path);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
