// The host: what Unity would do around the game's scripts. It builds each scene when it loads,
// runs frames and carries out the commands tap, touch, key, wait, network, unityads and look.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Set only by the Application.quitting handler below and cleared by Start. Program's read loop
    /// and the wait command both stop once it is true.
    /// </summary>
    public static bool quit;

    /// <summary>
    /// Registers the prefabs and loads the first scene.
    /// </summary>
    public static void Start()
    {
        quit = false;
        Prefabs.Register();
        // Attached before the LoadScene call below, so the handler is in place when the first
        // scene loads. Each load prints the scene's name and builds its objects through
        // Scenes.Build.
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            Console.WriteLine("== scene " + scene.name);
            Scenes.Build(scene.name);
        };
        Application.quitting += () => quit = true;
        SceneManager.LoadScene(Scenes.First);
        Engine.Step();
    }

    public static void Do(string line)
    {
        // Only the first space splits. "touch HanumanJi coin" gives the command "touch" and the
        // rest "HanumanJi coin". A blank line trims to "" and falls into the empty case.
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "tap":
                Tap(rest);
                break;
            case "touch":
                string[] names = rest.Split(' ', 2);
                // Each name may be an object's name or its tag. With one name only, b stays null
                // and the command reports no contact.
                GameObject a = Find(names[0]), b = names.Length > 1 ? Find(names[1]) : null;
                if (a == null || b == null || !Engine.Touch(a, b))
                {
                    Console.WriteLine("no contact: " + rest);
                }
                break;
            case "key":
                // An unknown key name makes Enum.Parse throw ArgumentException, which Program
                // reports as not understood.
                Engine.Press(Enum.Parse<KeyCode>(rest));
                break;
            case "wait":
                // Seconds become frames by dividing by the frame length and rounding to the
                // nearest whole frame. A negative wait, or one shorter than half a frame, steps
                // nothing. A bad number throws FormatException.
                int frames = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Engine.frame);
                for (int i = 0; i < frames && !quit; i++)
                {
                    Engine.Step();
                }
                break;
            case "network":
                // Any word other than "off" turns the network on.
                Application.internetReachability = rest == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
                break;
            case "unityads":
                // "none" keeps the last result and only clears the fill. Any other word is parsed
                // ignoring case, so "skipped" gives Skipped, and the fill comes back.
                Advertisement.result = rest == "none" ? Advertisement.result : Enum.Parse<ShowResult>(rest, true);
                Advertisement.hasFill = rest != "none";
                break;
            case "look":
                Look();
                break;
            case "":
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>
    /// A UI button: the public method of that class on an active object of the scene.
    /// </summary>
    static void Tap(string target)
    {
        // Only a cover that is on screen blocks, so once its object is inactive or being
        // destroyed, the button below it can be tapped.
        if (Scenes.Covers.TryGetValue(target, out string cover) && Find(cover) != null)
        {
            Console.WriteLine(cover + " covers " + target + ": the tap opens nothing");
            return;
        }
        string[] parts = target.Split('.');
        // "Menu.Play" gives the class Menu and the method Play. The first component of that class
        // on any active object is used.
        Component script = Engine.Active().SelectMany(found => found.components)
            .FirstOrDefault(component => component.GetType().Name == parts[0]);
        // Only a public method with no parameters matches. A target with no dot looks for the name
        // "" and so taps nothing.
        var method = script?.GetType().GetMethod(parts.Length > 1 ? parts[1] : "", Type.EmptyTypes);
        if (method == null)
        {
            Console.WriteLine("nothing to tap: " + target);
            return;
        }
        Engine.Call(script, method);
    }

    /// <summary>
    /// The first object on screen whose name or tag is the one given.
    /// </summary>
    public static GameObject Find(string nameOrTag)
    {
        // Objects come in the order Engine.Active gives them, so with several matches the first of
        // that order wins.
        return OnScreen().FirstOrDefault(found => found.name == nameOrTag || found.tag == nameOrTag);
    }

    /// <summary>
    /// The active objects, less those being destroyed this frame.
    /// </summary>
    static IEnumerable<GameObject> OnScreen()
    {
        return Engine.Active().Where(found => !Engine.destroying.Contains(found));
    }

    static void Look()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name + ", time scale " + Time.timeScale);
        foreach (GameObject found in OnScreen())
        {
            string shows = "";
            foreach (Component component in found.components)
            {
                switch (component)
                {
                    case Text text:
                        shows += " text \"" + text.text + "\"";
                        break;
                    case Image image:
                        // Invariant culture keeps a period in the fill, such as 0.50 for half.
                        shows += string.Format(CultureInfo.InvariantCulture, " fill {0:0.00}", image.fillAmount) + (image.sprite ? " sprite \"" + image.sprite.name + "\"" : "");
                        break;
                    // A source that is stopped, disabled or on an inactive object shows nothing.
                    case AudioSource source when source.isPlaying:
                        shows += " playing \"" + source.clip.name + "\"";
                        break;
                    case SkinnedMeshRenderer renderer:
                        shows += " layer \"" + renderer.sortingLayerName + "\"";
                        break;
                    case Animator animator:
                        // Each parameter follows as a name and a value. A bool set through SetBool
                        // shows as 1 or 0.
                        shows += " state \"" + animator.state + "\"" + string.Concat(animator.parameters.Select(parameter => " " + parameter.Key + " " + parameter.Value.ToString(CultureInfo.InvariantCulture)));
                        break;
                }
            }
            // Rotation is printed only when it differs from the identity.
            Console.WriteLine("  " + found.name + " [" + found.tag + "] " + found.transform.position + (found.transform.rotation.Equals(Quaternion.identity) ? "" : " rotation " + found.transform.rotation) + shows);
        }
        foreach (string label in GUI.shown)
        {
            Console.WriteLine("  " + label);
        }
    }
}
