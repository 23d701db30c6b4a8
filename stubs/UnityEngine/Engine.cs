// Stand-in for the Unity engine's player loop: the one class that the host uses to step frames,
// press keys and deliver a contact between two objects. Physics is not simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frame = 1 / 60f;

        internal class Timer
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public MethodInfo method;
            public int frame;
            public double at;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> destroying = new List<GameObject>();
        internal static List<Timer> timers = new List<Timer>();
        internal static List<GameObject[]> touching = new List<GameObject[]>();
        internal static double time;
        internal static string scene = "", loading;
        internal static Stopwatch clock = Stopwatch.StartNew();
        static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// One frame: a pending scene load, Start, the end of last frame's contacts, Update,
        /// coroutines and Invoke, animators, OnGUI, then the objects destroyed this frame go.
        /// </summary>
        public static void Step()
        {
            if (loading != null)
            {
                Load();
            }
            Time.frameCount++;
            // deltaTime here is always a sixtieth of a second times timeScale, unlike Unity, where
            // it is the measured time of the last frame.
            Time.deltaTime = frame * Time.timeScale;
            time += Time.deltaTime;
            Input.down = Input.pressed;
            Input.pressed = new HashSet<KeyCode>();
            foreach (MonoBehaviour script in Scripts().Where(script => !script.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (GameObject[] pair in touching.ToList())
            {
                touching.Remove(pair);
                Trigger(pair[0], pair[1], "OnTriggerExit");
            }
            foreach (MonoBehaviour script in Scripts().Where(script => script.started))
            {
                Send(script, "Update");
            }
            foreach (Timer timer in timers.ToList())
            {
                if (timers.Contains(timer) && timer.frame < Time.frameCount && time + 1e-6 >= timer.at)
                {
                    timers.Remove(timer);
                    if (timer.routine != null)
                    {
                        Advance(timer.owner, timer.routine);
                    }
                    else
                    {
                        Call(timer.owner, timer.method);
                    }
                }
            }
            foreach (Animator animator in Active().SelectMany(found => found.components.OfType<Animator>()))
            {
                animator.Tick();
            }
            GUI.shown.Clear();
            // OnGUI is sent once a frame here, whereas Unity calls it at least twice a frame, once
            // for layout and once for repaint.
            foreach (MonoBehaviour script in Scripts())
            {
                Send(script, "OnGUI");
            }
            foreach (GameObject found in destroying.ToList())
            {
                Kill(found);
            }
            destroying.Clear();
        }

        /// <summary>
        /// A contact: each object's scripts get OnTriggerEnter with the other's collider, and
        /// OnTriggerExit next frame. Only while both are active with an enabled collider.
        /// </summary>
        public static bool Touch(GameObject a, GameObject b)
        {
            if (!Trigger(a, b, "OnTriggerEnter"))
            {
                return false;
            }
            touching.Add(new[] { a, b });
            return true;
        }

        /// <summary>
        /// The key is down for the next frame.
        /// </summary>
        public static void Press(KeyCode key)
        {
            Input.pressed.Add(key);
        }

        /// <summary>
        /// A fresh launch: no objects, no saved data, the clock and the services as new.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            destroying.Clear();
            timers.Clear();
            touching.Clear();
            time = 0;
            scene = "";
            loading = null;
            clock.Restart();
            Time.frameCount = 0;
            Time.timeScale = 1;
            Input.pressed.Clear();
            PlayerPrefs.prefs.Clear();
            GUI.shown.Clear();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            SceneManager.Reset();
            Advertisement.hasFill = true;
            Advertisement.result = ShowResult.Finished;
            RewardBasedVideoAd.instance = null;
            PlayGamesPlatform.instance = null;
        }

        internal static IEnumerable<GameObject> Active()
        {
            return objects.Where(found => found.activeInHierarchy).ToList();
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            return Active().SelectMany(found => found.components.OfType<MonoBehaviour>()).ToList()
                .Where(script => script.enabled && script.gameObject.activeInHierarchy);
        }

        static bool Trigger(GameObject a, GameObject b, string message)
        {
            var aCollider = a.GetComponent<Collider>();
            var bCollider = b.GetComponent<Collider>();
            // Only active objects with enabled colliders are checked here; Unity also needs one of
            // the colliders marked as a trigger and a Rigidbody on one of the two objects.
            if (!a.activeInHierarchy || !b.activeInHierarchy || !aCollider || !bCollider || !aCollider.enabled || !bCollider.enabled)
            {
                return false;
            }
            foreach (MonoBehaviour script in a.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, message, bCollider);
            }
            foreach (MonoBehaviour script in b.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, message, aCollider);
            }
            return true;
        }

        static void Load()
        {
            foreach (GameObject root in objects.Where(found => found.transform.parent == null && !found.kept).ToList())
            {
                Kill(root);
            }
            scene = loading;
            loading = null;
            SceneManager.Loaded(scene);
        }

        /// <summary>
        /// Awake for the scripts of an active object and its children, once each.
        /// </summary>
        internal static void Wake(GameObject target)
        {
            if (!target.activeInHierarchy || !objects.Contains(target))
            {
                return;
            }
            // Only Awake is sent here; Unity also sends OnEnable right after Awake, and again
            // whenever the object is activated.
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().Where(script => !script.awoken).ToList())
            {
                script.awoken = true;
                Send(script, "Awake");
            }
            foreach (Transform child in target.transform.children.ToList())
            {
                Wake(child.gameObject);
            }
        }

        internal static void Disable(GameObject target)
        {
            foreach (Transform child in target.transform.children.Where(child => child.gameObject.activeSelf).ToList())
            {
                Disable(child.gameObject);
            }
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().Where(script => script.enabled).ToList())
            {
                Send(script, "OnDisable");
            }
        }

        static void Kill(GameObject target)
        {
            if (target.destroyed)
            {
                return;
            }
            foreach (Transform child in target.transform.children.ToList())
            {
                Kill(child.gameObject);
            }
            // A destroyed object's scripts get OnDisable here but never OnDestroy, which Unity
            // sends after OnDisable.
            if (target.activeInHierarchy)
            {
                Disable(target);
            }
            target.destroyed = true;
            target.transform.parent = null;
            objects.Remove(target);
            timers.RemoveAll(timer => !timer.owner);
        }

        internal static void Advance(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext())
                {
                    return;
                }
            }
            catch (Exception exception)
            {
                Debug.LogException(exception);
                return;
            }
            // Any yielded value other than WaitForSeconds, such as a nested coroutine, waits just
            // one frame here, while Unity waits until that coroutine finishes.
            var wait = routine.Current as WaitForSeconds;
            timers.Add(new Timer { owner = owner, routine = routine, frame = Time.frameCount, at = time + (wait != null ? wait.seconds : 0) });
        }

        internal static void Send(Component target, string message, params object[] args)
        {
            var key = (target.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                messages[key] = method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (method != null)
            {
                Call(target, method, args);
            }
        }

        /// <summary>
        /// As in Unity, a script's exception is logged and the game goes on.
        /// </summary>
        internal static void Call(object target, MethodInfo method, params object[] args)
        {
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException exception)
            {
                Debug.LogException(exception.InnerException);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static int frameCount { get; internal set; }

        public static float realtimeSinceStartup
        {
            get { return (float)Engine.clock.Elapsed.TotalSeconds; }
        }
    }

    public enum KeyCode
    {
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow
    }

    public static class Input
    {
        internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        /// <summary>
        /// "Vertical" is 1 while the up arrow is down and -1 while the down arrow is.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            // Horizontal and every other name give 0 here, and Vertical jumps straight between -1,
            // 0 and 1, while Unity's default keyboard axes ease toward their value.
            if (axisName != "Vertical")
            {
                return 0;
            }
            return (down.Contains(KeyCode.UpArrow) ? 1 : 0) - (down.Contains(KeyCode.DownArrow) ? 1 : 0);
        }
    }
}
