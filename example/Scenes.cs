// The scenes, built in code when each one loads, with the values that the inspector would hold.
// No art: blank objects with the components that the scripts look up.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// This is the scene Host loads first, and the name Build matches to make the LoadGame object.
    /// </summary>
    public const string First = "Loading";
    /// <summary>
    /// The stage picker's lock covers, by the button each one lies over.
    /// </summary>
    public static readonly Dictionary<string, string> Covers = new Dictionary<string, string> { ["Stage.Jump"] = "GroundHit30", ["Stage.Fly"] = "Jump30" };
    /// <summary>
    /// The clips and sprites are made once and shared by every build of a scene, so a reloaded menu
    /// hands the same clip objects to its scripts. AudioSource compares clips by object, and only a
    /// different clip stops what plays.
    /// </summary>
    static readonly AudioClip menuMusic = new AudioClip { name = "Menu_Sound" };
    static readonly AudioClip[] levelMusic = new[] { "Level_1", "Level_2", "Level_3" }.Select(name => new AudioClip { name = name }).ToArray();
    static readonly AudioClip[] effects = new[] { "swing", "strike", "sfx 2", "sfx 3", "stone hit", "sfx 5", "sfx 6", "fall", "unlock", "coin", "weapon hit", "click" }
        .Select(name => new AudioClip { name = name }).ToArray();
    static readonly Sprite soundOn = new Sprite { name = "sound on" }, soundOff = new Sprite { name = "sound off" };

    /// <summary>
    /// Called from Host's sceneLoaded handler with the loaded scene's name. A name not listed
    /// builds nothing.
    /// </summary>
    public static void Build(string scene)
    {
        switch (scene)
        {
            case First:
                Make("LoadGame").AddComponent<LoadGame>();
                break;
            case "Menu":
                MenuScene();
                break;
            case "Setting":
                // Setting gets the two sprites and two buttons, each button a blank object with an
                // Image.
                Add<Setting>(Make("Setting"), ("OnButton", soundOn), ("OffButton", soundOff), ("SoundButton", Button("SoundButton")), ("AudioButton", Button("AudioButton")));
                break;
            case "Stage":
                Add<Stage>(Make("Stage"), ("silverCoin", Label("Silver Coins")), ("goldCoin", Label("Gold Coins")), ("diamond", Label("Diamonds")),
                    ("GroundHit30", Make("GroundHit30")), ("Jump30", Make("Jump30")));
                break;
            case "Level_1":
            case "Level_2":
            case "Level_3":
                // The seventh character is the level digit: "Level_2"[6] is '2', and '2' - '0'
                // gives 2.
                LevelScene(scene[6] - '0');
                break;
        }
    }

    static void MenuScene()
    {
        // Only the menu builds the music and effects players; no level scene makes them.
        GameObject music = Make("SoundManager");
        music.AddComponent<AudioSource>();
        Add<SoundManager>(music, ("Menu_Sound", menuMusic), ("Levels", levelMusic));
        GameObject sound = Make("AudioManager");
        sound.AddComponent<AudioSource>();
        Add<AudioManager>(sound, ("SFXSound", effects));
        Make("Menu").AddComponent<Menu>();
        GameObject hero = Make("HanumanJi", "Player");
        hero.AddComponent<Animator>().Play("idle");
        hero.AddComponent<SkinnedMeshRenderer>();
        Add<SortingLayer>(hero, ("LayerName", "Characters"));
        hero.AddComponent<walking>();
        // Camera.main looks for an active object tagged MainCamera that has a Camera, so this
        // object needs both.
        GameObject camera = Make("Main Camera", "MainCamera", new Vector3(0, 1, -10));
        camera.AddComponent<Camera>();
        camera.AddComponent<movecamera>();
    }

    /// <summary>
    /// The hero stands at the origin facing +z; the ground, coins and hazards come toward him.
    /// </summary>
    static void LevelScene(int level)
    {
        GameObject hero = Make("HanumanJi", "Player");
        Animator anim = hero.AddComponent<Animator>();
        // Play sets the state a trigger falls back to on the next frame, so after each action the
        // hero runs again.
        anim.Play("run");
        // Once SetTrigger enters EnemyCollide, the hero's Animator stays in it and no longer falls
        // back to run until the scene reloads.
        anim.end = "EnemyCollide";
        // The hero's collider type differs by level: capsule, box or sphere.
        if (level == 1)
        {
            hero.AddComponent<CapsuleCollider>();
        }
        else if (level == 2)
        {
            hero.AddComponent<BoxCollider>();
        }
        else
        {
            hero.AddComponent<SphereCollider>();
        }
        // Both effects start inactive under the hero.
        Make("HitEffect", parent: hero, active: false);
        Make("FireEffect", parent: hero, active: false);
        // The mace is its own object, not a child of the hero, set 1 up and 0.5 ahead.
        GameObject gada = Make("Gada", position: new Vector3(0, 1, 0.5f));
        gada.AddComponent<SphereCollider>();
        GameObject world = Make("Environment", position: new Vector3(0, 0, 60));
        // The two ground parts lie 30 apart, matching Distance, with the check point at -30 and
        // speed 3.
        Add<EnvormentMovement>(world, ("FirstPart", Make("Ground_1", parent: world)), ("SecondPart", Make("Ground_2", position: new Vector3(0, 0, 30), parent: world)),
            ("CheckPoint", -30f), ("Distance", 30f), ("speed", 3f));
        GameObject score = Make("Score");
        score.AddComponent<Text>();
        GameObject health = Make("Health", position: new Vector3(0, 1.1f, 0));
        Image bar = health.AddComponent<Image>();
        GameObject gameOver = Make("GameOver", active: false);
        // The GameOver script sits on the inactive GameOver object and is handed that same object
        // as its screen.
        Add<GameOver>(gameOver, ("NetworkConnection", Make("NetworkConnection", active: false)), ("adNotReady", Make("AdNotReady", active: false)), ("GameOverScreen", gameOver));
        Add<PauseGame>(Make("Canvas"), ("pause", Make("PauseButton")));
        GameObject unlock = Make("NextLevelUnlock", active: false), tapNow = Make("TapNow", active: false);
        GameObject spawner = Make("Spawner");
        Add<CoinGeneration>(spawner, ("HanumanJi", hero));
        Add<HanumanCoinCollider>(hero, ("Score", score), ("NextLevelUnlock", unlock), ("Hanumanji", hero), ("HanumanAnim", anim), ("health", bar));
        // These are the fields every level's action script takes. Each level adds its own with
        // Concat or Append, and each name must match a field of that script exactly, or Add fails.
        var controller = new (string, object)[] { ("HanumanJi", hero), ("Gada", gada), ("HanumanAnim", anim), ("StopEnvironment", new[] { world }), ("Score", score), ("TapNow", tapNow) };
        var mace = new (string, object)[] { ("HanumanJi", hero), ("Score", score), ("HanumanAnim", anim) };
        if (level == 1)
        {
            Add<EnemyGeneration>(spawner, ("HanumanJi", hero));
            // Level 1 puts two action scripts on the hero, this one and HanumanJiAction_level2
            // below, both with the shared fields.
            Add<HanumanJiAction>(hero, controller.Concat(new (string, object)[] { ("GaveOver", gameOver), ("handRight", Make("HandRight", active: false)),
                ("handLeft", Make("HandLeft", active: false)), ("health", health), ("hanumanRoot", hero) }).ToArray());
            Add<HanumanJiAction_level2>(hero, controller.Append(("GaveOver", gameOver)).ToArray());
            Add<GadaCollider>(gada, mace);
            // Two blank markers with box colliders sit at z 10 and z 20, ahead of the hero.
            Make("hit", position: new Vector3(0, 0, 10)).AddComponent<BoxCollider>();
            Make("jump", position: new Vector3(0, 0, 20)).AddComponent<BoxCollider>();
        }
        else if (level == 2)
        {
            Add<EnemyGeneration_2>(spawner, ("HanumanJi", hero));
            Add<HanumanJiAction_2>(hero, controller.Concat(new (string, object)[] { ("GameOver", gameOver), ("health", health), ("hanumanRoot", hero) }).ToArray());
            Add<GadaCollider_level2>(gada, mace.Append(("Hanumanji_mainRoot", hero)).ToArray());
            // Level 2 adds a line with a collider 0.5 ahead and a marker 3 ahead, each holding the
            // mace.
            GameObject line = Make("DestroyCubes", position: new Vector3(0, 0, 0.5f));
            line.AddComponent<BoxCollider>();
            Add<DestroyCubes>(line, ("HanumanAnim", anim), ("Gada", gada));
            GameObject marker = Make("GroundEnemyMarker", position: new Vector3(0, 0, 3));
            marker.AddComponent<BoxCollider>();
            Add<GroundEnemyCollider>(marker, ("Gada", gada));
        }
        else
        {
            // Level 3 adds no markers. Its spawner and action script take only the shared fields.
            Add<EnemyGeneration_3>(spawner, ("HanumanJi", hero));
            Add<HanumanJiAction_3>(hero, controller.Append(("GameOver", gameOver)).ToArray());
            Add<GadaCollider_level_3>(gada, mace);
        }
        // Every level ends with the ads object and the FPS object.
        Make("Ads").AddComponent<InitializeGoogleAds>();
        Make("FPS").AddComponent<mobileUtilityScript>();
    }

    /// <summary>
    /// The parent is set before the position. An inactive object is switched off at once, so any
    /// script added to it later belongs to an inactive object.
    /// </summary>
    public static GameObject Make(string name, string tag = "Untagged", Vector3 position = default, GameObject parent = null, bool active = true)
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.parent = parent?.transform;
        made.transform.position = position;
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// Adds the script and fills its fields by name, public or serialized, as the inspector does.
    /// </summary>
    public static T Add<T>(GameObject target, params (string field, object value)[] values) where T : Component, new()
    {
        // The component is added before its fields are filled.
        T component = target.AddComponent<T>();
        foreach ((string field, object value) in values)
        {
            // Only instance fields are searched, and private fields of a base class are not found.
            // A name that matches no field leaves GetField null, and SetValue then throws
            // NullReferenceException.
            typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        }
        return component;
    }

    static Text Label(string name)
    {
        // A label is a blank object carrying a Text.
        return Make(name).AddComponent<Text>();
    }

    static GameObject Button(string name)
    {
        GameObject button = Make(name);
        button.AddComponent<Image>();
        return button;
    }
}
