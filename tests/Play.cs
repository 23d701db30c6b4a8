using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a fresh launch through the example's host: the game's statics and the engine
/// start anew, and what the game prints is kept. A script's exception fails the test.
/// </summary>
public abstract class Play : IDisposable
{
    static readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();
    int read;

    protected Play()
    {
        foreach (FieldInfo field in typeof(Menu).Assembly.GetTypes().SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(field => !field.IsLiteral && !field.IsInitOnly))
        {
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        }
        Engine.Reset();
        UnityEngine.Random.InitState(7);
        Console.SetOut(output);
        Host.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Assert.DoesNotContain("Exception", output.ToString());
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Host.Do(command);
        }
    }

    protected static void ToMenu()
    {
        Do("wait 3.1");
    }

    /// <summary>
    /// From the start through the menu and the stage picker to a level, with the lesson learnt
    /// unless told otherwise. Level_2 and Level_3 need the totals that lift their covers.
    /// </summary>
    protected static void ToLevel(string button, bool lessonLearnt = true)
    {
        if (button != "Run")
        {
            PlayerPrefs.SetInt("SivlerCoin", 200);
            PlayerPrefs.SetInt("GoldCoin", 200);
        }
        if (lessonLearnt)
        {
            PlayerPrefs.SetInt("Tutorial", 1);
        }
        Do("wait 3.1", "tap Menu.Play", "wait 0.6", "tap Stage." + button, "wait 0.6");
    }

    protected static string Scene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    protected static GameObject Find(string nameOrTag)
    {
        return Host.Find(nameOrTag);
    }

    protected static string Text(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    protected static AudioSource Source(string name)
    {
        return Find(name).GetComponent<AudioSource>();
    }

    protected static AudioClip Effect(int index)
    {
        return Find("AudioManager").GetComponent<AudioManager>().SFXSound[index];
    }

    protected static bool InState(string nameOrTag, params string[] states)
    {
        AnimatorStateInfo state = Find(nameOrTag).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        return states.Any(state.IsName);
    }

    protected static float Health
    {
        get { return Find("Health").GetComponent<Image>().fillAmount; }
    }

    protected static float Z(GameObject found)
    {
        return found.transform.position.z;
    }

    /// <summary>
    /// A hazard placed as the generators place it: seven ahead, turned toward the hero.
    /// </summary>
    protected static GameObject Spawn(string path)
    {
        return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(path), new Vector3(0, 0, 7), Quaternion.Euler(0, 180, 0));
    }

    /// <summary>
    /// A ground enemy runs into the hero, and the Game Over panel shows.
    /// </summary>
    protected static void Lose()
    {
        Spawn("Prefab/L1_Enemy/GroundEnemy");
        Do("touch HanumanJi GroundEnemy(Clone)", "wait 1.1");
    }

    /// <summary>
    /// What the game printed since the last call.
    /// </summary>
    protected string Printed()
    {
        string printed = output.ToString();
        string fresh = printed.Substring(read);
        read = printed.Length;
        return fresh;
    }
}
