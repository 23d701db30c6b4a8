/*
 * Covers the menu side: the loading scene, menu buttons, settings toggles, stage picker and menu
 * hero, reached through ToMenu, which waits out loading. Scene changes come after a delay, so
 * tests assert on both sides of it. Sound state is read both from PlayerPrefs, where 0 means on
 * and 1 means off, and from the SoundManager and AudioManager sources that persist between scenes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void FirstSceneOpensTheMenuAfterThreeSeconds()
    {
        // Loading lasts between 2.9 and 3.1 s.
        Do("wait 2.9");
        Assert.Equal("Loading", Scene);
        Do("wait 0.2");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void MenuMusicPlaysOnTheKeptSoundManagerAndSoundIsSwitchedOnOncePerLaunch()
    {
        PlayerPrefs.SetInt("Sound", 1);
        PlayerPrefs.SetInt("Audio", 1);
        ToMenu();
        Assert.True(Source("SoundManager").isPlaying);
        // Preset values of 1 are reset to 0 at launch, which switches sound on.
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
        GameObject music = Find("SoundManager"), effects = Find("AudioManager");
        // A trip to the stage and back must not duplicate the managers: the same objects survive
        // and exactly one of each exists.
        Do("tap Menu.Play", "wait 0.6", "tap Stage.Back", "wait 0.5");
        Assert.Equal("Menu", Scene);
        Assert.Same(music, Find("SoundManager"));
        Assert.Same(effects, Find("AudioManager"));
        Assert.Single(Engine.objects, found => found.name == "SoundManager");
        Assert.Single(Engine.objects, found => found.name == "AudioManager");
        Assert.Equal("Menu_Sound", Source("SoundManager").clip.name);
        Assert.True(Source("SoundManager").isPlaying);
        // Set to 1 after the first menu visit, Sound stays 1 on return, so the reset happens only
        // once per launch.
        PlayerPrefs.SetInt("Sound", 1);
        Do("tap Menu.Play", "wait 0.6", "tap Stage.Back", "wait 0.5");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
    }

    [Fact]
    public void MenuPlayAndSettingOpenTheirScenesHalfASecondAfterTheClick()
    {
        ToMenu();
        // At 0.4 s the scene is still Menu, with the click effect Effect(11) playing; by 0.6 s it
        // has changed.
        Do("tap Menu.Play", "wait 0.4");
        Assert.Equal("Menu", Scene);
        Assert.Same(Effect(11), Source("AudioManager").clip);
        Assert.True(Source("AudioManager").isPlaying);
        Do("wait 0.2");
        Assert.Equal("Stage", Scene);
        Do("tap Stage.Back", "wait 0.5", "tap Menu.Setting", "wait 0.4");
        Assert.Equal("Menu", Scene);
        Do("wait 0.2");
        Assert.Equal("Setting", Scene);
    }

    [Fact]
    public void MenuFacebookOpensTheStudioPageAndQuitQuits()
    {
        ToMenu();
        Do("tap Menu.Facebook");
        // The host prints the OpenURL call instead of opening anything, and records quitting in
        // Host.quit.
        Assert.Contains("Application.OpenURL: https://www.facebook.com/example.studio/", Printed());
        Assert.False(Host.quit);
        Do("tap Menu.Quit");
        Assert.True(Host.quit);
    }

    [Fact]
    public void MenuLeaderboardsPostsTheSavedBestsToTheThreeZones()
    {
        PlayerPrefs.SetInt("SivlerCoin", 120);
        PlayerPrefs.SetInt("GoldCoin", 45);
        PlayerPrefs.SetInt("Diamond", 7);
        ToMenu();
        Do("tap Menu.ShowLeaderboardsUI");
        string shown = Printed();
        // Each saved best is posted to the zone of its level.
        Assert.Contains("LEADERBOARD_ZONE_1_ID: 120", shown);
        Assert.Contains("LEADERBOARD_ZONE_2_ID: 45", shown);
        Assert.Contains("LEADERBOARD_ZONE_3_ID: 7", shown);
    }

    [Fact]
    public void SettingsShowAndToggleMusicAndEffects()
    {
        ToMenu();
        Do("tap Menu.Setting", "wait 0.6");
        Image music = Find("SoundButton").GetComponent<Image>(), effects = Find("AudioButton").GetComponent<Image>();
        Assert.Equal("sound on", music.sprite.name);
        Assert.Equal("sound on", effects.sprite.name);
        Do("tap Setting.OnSoundClickButton", "tap Setting.OnAudioClickButton");
        Assert.Equal("sound off", music.sprite.name);
        Assert.Equal("sound off", effects.sprite.name);
        // Switching off writes 1, stops the music source and disables the effects source.
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
        Assert.False(Source("SoundManager").isPlaying);
        Assert.False(Source("AudioManager").enabled);
        Do("tap Setting.OnClickCloseButton", "wait 0.1");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void SettingsReadTheStateFromTheSavedValuesAndTheSpriteName()
    {
        ToMenu();
        // The values are set after ToMenu so the once-per-launch reset does not clear them.
        PlayerPrefs.SetInt("Sound", 1);
        PlayerPrefs.SetInt("Audio", 1);
        Do("tap Menu.Setting", "wait 0.6");
        Assert.Equal("sound off", Find("SoundButton").GetComponent<Image>().sprite.name);
        Assert.Equal("sound off", Find("AudioButton").GetComponent<Image>().sprite.name);
        Assert.False(Source("SoundManager").isPlaying);
        Do("tap Setting.OnSoundClickButton", "tap Setting.OnAudioClickButton");
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
        Assert.True(Source("SoundManager").isPlaying);
        Assert.True(Source("AudioManager").isPlaying);
    }

    [Fact]
    public void StageShowsTotalsOpensNoCoveredLevelAndEachOtherWithAFreshCount()
    {
        // With 200 silver the GroundHit30 cover is lifted, while 150 gold keeps Jump30 in place.
        PlayerPrefs.SetInt("SivlerCoin", 200);
        PlayerPrefs.SetInt("GoldCoin", 150);
        PlayerPrefs.SetInt("Diamond", 9);
        ToMenu();
        Do("tap Menu.Play", "wait 0.6");
        Assert.Equal("Silver Coins - 200", Text("Silver Coins"));
        Assert.Equal("Gold Coins - 150", Text("Gold Coins"));
        Assert.Equal("Diamond - 9", Text("Diamonds"));
        Assert.Null(Find("GroundHit30"));
        Assert.NotNull(Find("Jump30"));
        Do("tap Stage.Fly", "wait 0.6");
        Assert.Equal("Stage", Scene);
        // Tapping Fly under its cover prints the covering object and stays on Stage.
        Assert.Contains("Jump30 covers Stage.Fly", Printed());
        PlayerPrefs.SetInt("GoldCoin", 200);
        foreach ((string button, string level) in new[] { ("Run", "Level_1"), ("Jump", "Level_2"), ("Fly", "Level_3") })
        {
            // Setting coinCount to 5 before each entry shows that entering a level zeroes the
            // score.
            HanumanCoinCollider.coinCount = 5;
            Do("tap Stage." + button, "wait 0.6");
            Assert.Equal(level, Scene);
            Assert.Equal("0", Text("Score"));
            Do("tap PauseGame.MainMenu", "wait 0.1", "tap Menu.Play", "wait 0.6");
        }
        Do("tap Stage.Back", "wait 0.3");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void StageCoversLiftAtTwoHundredNotBefore()
    {
        PlayerPrefs.SetInt("SivlerCoin", 199);
        PlayerPrefs.SetInt("GoldCoin", 200);
        ToMenu();
        Do("tap Menu.Play", "wait 0.6");
        // At 199 silver the cover stays, and 200 gold lifts Jump30.
        Assert.NotNull(Find("GroundHit30"));
        Assert.Null(Find("Jump30"));
    }

    [Fact]
    public void MenuHeroWalksWithTheVerticalAxisOnItsLayerAndTheCameraDrifts()
    {
        ToMenu();
        GameObject hero = Find("HanumanJi"), camera = Find("MainCamera");
        Do("look");
        Assert.Matches("  HanumanJi \\[Player\\] .* layer \"Characters\"", Printed());
        Do("key UpArrow", "wait 0.02");
        // UpArrow and DownArrow set the animator's jumps parameter to 1 and -1.
        Assert.Equal(1, hero.GetComponent<Animator>().parameters["jumps"]);
        Do("key DownArrow", "wait 0.02");
        Assert.Equal(-1, hero.GetComponent<Animator>().parameters["jumps"]);
        float x = camera.transform.position.x;
        Do("wait 1");
        // The camera drifts 0.5 units along x per second.
        Assert.Equal(x - 0.5f, camera.transform.position.x, 3);
    }
}
