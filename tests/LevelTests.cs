/*
 * Drives the three levels end to end through the Play base class. Each test starts from a fresh
 * launch and reaches a level with ToLevel, then sends wait, tap, touch and key commands to the
 * host. It then checks scene objects, animator states, audio clips, PlayerPrefs and the printed
 * log. Hazards come from Spawn, which puts a prefab seven units ahead, so the waits are timed from
 * that spot. Between steps, state is kept in the game's statics, such as
 * HanumanCoinCollider.coinCount, and in PlayerPrefs, which tests set before a level loads when the
 * value is read at start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void LevelOneBringsCoinsAndSpinningHazardsTowardTheHeroAndRemovesThemBehindHim()
    {
        ToLevel("Run");
        Assert.Equal("Level_1", Source("SoundManager").clip.name);
        Assert.True(Source("SoundManager").isPlaying);
        GameObject coins = Find("AllCoin"), coin = Find("coin"), ground = Find("Ground_1");
        // The coin group starts more than four units ahead, which leaves it room to travel toward
        // the hero.
        Assert.True(Z(coins) > 4);
        float groundZ = Z(ground);
        // The rotation is captured before the wait, so the later inequality proves the coin turns
        // over time and is not merely tilted.
        Quaternion turn = coin.transform.rotation;
        Do("wait 2.6", "look");
        Assert.NotEqual(turn, coin.transform.rotation);
        // Printed returns only what was written since its last call, so this match can only come
        // from the look just issued, with Unity's default Vector3 and Quaternion formatting.
        Assert.Contains("  Coin [coin] " + coin.transform.position + " rotation " + coin.transform.rotation + "\n", Printed());
        Assert.True(Z(ground) < groundZ);
        GameObject weapon = Find("weapon");
        float z = Z(weapon);
        turn = weapon.transform.rotation;
        Do("wait 0.5");
        Assert.True(Z(weapon) < z);
        Assert.NotEqual(turn, weapon.transform.rotation);
        // Counting by tag instead of by name takes in every object tagged AllCoin that is alive at
        // this moment.
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("AllCoin").Length);
        Do("wait 4.5");
        // Unity's overloaded == reports destroyed objects as null, so these checks show both
        // hazards were removed once they passed the hero.
        Assert.True(coins == null);
        Assert.True(weapon == null);
    }

    [Fact]
    public void TapsActOnlyWhileRunningAndSkyHitLiftsTheHeroForASecond()
    {
        ToLevel("Run");
        Collider capsule = Find("HanumanJi").GetComponent<CapsuleCollider>();
        Do("tap HanumanJiAction.GroundHit");
        Assert.True(InState("HanumanJi", "GroundAction_1", "GroundAction_2"));
        // Effect(n) is entry n of the AudioManager's SFXSound array, and the effects source is
        // expected to hold that exact clip.
        Assert.Same(Effect(0), Source("AudioManager").clip);
        // SkyHit tapped straight after GroundHit leaves the capsule enabled, while the same tap
        // 0.05 s later enters SkyHit and turns it off.
        Do("tap HanumanJiAction.SkyHit");
        Assert.True(capsule.enabled);
        Do("wait 0.05", "tap HanumanJiAction.SkyHit");
        Assert.True(InState("HanumanJi", "SkyHit"));
        Assert.False(capsule.enabled);
        // Off at 1.0 s and on again by 1.1 s, which brackets the one-second lift from both sides.
        Do("wait 0.95");
        Assert.False(capsule.enabled);
        Do("wait 0.1");
        Assert.True(capsule.enabled);
    }

    [Fact]
    public void CoinsScoreWithTheirSoundAndObstaclesRemoveCoins()
    {
        ToLevel("Run");
        GameObject coin = Find("coin");
        Do("touch HanumanJi coin");
        Assert.Equal("1", Text("Score"));
        Assert.Same(Effect(9), Source("AudioManager").clip);
        // After 3.1 s the touched coin is gone, so the next Find returns a different coin.
        Do("wait 3.1");
        Assert.True(coin == null);
        coin = Find("coin");
        Spawn("Prefab/L1_Enemy/GroundEnemy");
        // A ground enemy touching a coin removes it without scoring, so the score stays at 1.
        Do("touch GroundEnemy(Clone) coin", "wait 0.02");
        Assert.True(coin == null);
        Assert.Equal("1", Text("Score"));
    }

    [Fact]
    public void WeaponsCostAFifthOfHealthAndReplayTheirEffect()
    {
        ToLevel("Run");
        GameObject fire = Spawn("Prefab/L1_Enemy/Fire");
        Do("touch HanumanJi Fire(Clone)", "wait 0.02");
        // Each weapon takes 0.2 off the Health image's fill amount: 1 to 0.8 here, then 0.6 after
        // the axe, with precision 3 to allow for float rounding.
        Assert.Equal(0.8f, Health, 3);
        Assert.Same(Effect(10), Source("AudioManager").clip);
        Assert.NotNull(Find("FireEffect"));
        // Fire shows its own FireEffect, and HitEffect appears only after the axe.
        Assert.Null(Find("HitEffect"));
        Assert.True(fire == null);
        Spawn("Prefab/L1_Enemy/axe");
        Do("touch HanumanJi axe(Clone)");
        Assert.Equal(0.6f, Health, 3);
        Assert.NotNull(Find("HitEffect"));
    }

    [Fact]
    public void TheFifthWeaponEndsTheRunAndTheFourthDoesNot()
    {
        ToLevel("Run");
        // Four hammers take health from 1 to about 0.2, each with 0.02 s to register; "weapon" is
        // resolved by Find as a name or tag.
        for (int i = 0; i < 4; i++)
        {
            Spawn("Prefab/L1_Enemy/hammer");
            Do("touch HanumanJi weapon", "wait 0.02");
        }
        // The wait of over a second gives any delayed Game Over time to appear before checking
        // that none did.
        Do("wait 1.1");
        Assert.Null(Find("GameOver"));
        Spawn("Prefab/L1_Enemy/hammer");
        Do("touch HanumanJi weapon", "wait 1.1");
        Assert.NotNull(Find("GameOver"));
    }

    [Fact]
    public void TheMaceStrikesAGroundEnemyDuringAGroundActionAndTheHeroIsSafeMeanwhile()
    {
        ToLevel("Run");
        GameObject enemy = Spawn("Prefab/L1_Enemy/GroundEnemy");
        // Gada touches the enemy both before and after the GroundHit tap, and the checks that
        // follow are made after the second touch.
        Do("touch Gada GroundEnemy(Clone)", "tap HanumanJiAction.GroundHit", "touch Gada GroundEnemy(Clone)");
        Assert.True(InState("GroundEnemy(Clone)", "GroundHit_1", "GroundHit_2"));
        Assert.Same(Effect(1), Source("AudioManager").clip);
        Assert.False(enemy.transform.GetChild(0).gameObject.activeSelf);
        // While the enemy is being struck, its touch with the hero prints "no contact" instead of
        // ending the run.
        Do("touch HanumanJi GroundEnemy(Clone)");
        Assert.Contains("no contact", Printed());
        Do("wait 0.9");
        Assert.True(enemy == null);
        Assert.True(Find("HanumanJi").GetComponent<CapsuleCollider>().enabled);
        Assert.Null(Find("GameOver"));
    }

    [Fact]
    public void AnEnemyTouchingTheHeroStopsTheWorldAndShowsGameOver()
    {
        ToLevel("Run");
        // The axe is spawned alongside so the test can check that the game end clears other
        // hazards too.
        GameObject weapon = Spawn("Prefab/L1_Enemy/axe"), enemy = Spawn("Prefab/L1_Enemy/GroundEnemy");
        Do("touch HanumanJi GroundEnemy(Clone)", "wait 0.02");
        Assert.True(InState("HanumanJi", "EnemyCollide"));
        Assert.Same(Effect(7), Source("AudioManager").clip);
        Assert.False(Find("Environment").GetComponent<EnvormentMovement>().enabled);
        Assert.False(Find("AllCoin").GetComponent<CoinMovement>().enabled);
        Assert.False(enemy.GetComponent<EnemyMovement>().enabled);
        Assert.True(weapon == null);
        Assert.True(CoinGeneration.Instance.isGameEnd);
        // Health drops to zero at once, but the GameOver panel only shows after about a second.
        Assert.Equal(0, Health);
        Assert.Null(Find("GameOver"));
        Do("wait 1");
        Assert.NotNull(Find("GameOver"));
        Do("wait 3");
        // Three seconds later only one object still carries the AllCoin tag.
        Assert.Single(GameObject.FindGameObjectsWithTag("AllCoin"));
    }

    [Fact]
    public void AfterAGameOverTheHeroStaysDownInEachLevelAndTapsChangeNothing()
    {
        // Each tuple gives the stage button, the hazard prefab under Prefab, the pair whose touch
        // loses that level, and the controller whose GroundHit is tapped afterwards.
        foreach ((string button, string hazard, string contact, string controller) in new[] {
            ("Run", "L1_Enemy/GroundEnemy", "HanumanJi GroundEnemy(Clone)", "HanumanJiAction"),
            ("Jump", "L2_Enemy/GroundEnemy", "DestroyCubes GroundEnemy(Clone)", "HanumanJiAction_2"),
            ("Fly", "L3_Enemy/devil fly", "HanumanJi enemy", "HanumanJiAction_3") })
        {
            ToLevel(button);
            Spawn("Prefab/" + hazard);
            // After the loss and a 3 s wait, both a tap and LeftArrow are sent, and the hero must
            // still be in EnemyCollide.
            Do("touch " + contact, "wait 3", "tap " + controller + ".GroundHit", "key LeftArrow", "wait 0.02");
            Assert.True(InState("HanumanJi", "EnemyCollide"));
            // Going back through GameOver.MainMenu leaves the host on the menu, ready for the next
            // ToLevel in the loop.
            Do("tap GameOver.MainMenu", "wait 0.1");
        }
    }

    [Fact]
    public void ReachingTwoHundredUnlocksTheNextLevel()
    {
        ToLevel("Run");
        // coinCount is static, so setting it to 199 makes the next coin the 200th.
        HanumanCoinCollider.coinCount = 199;
        Do("touch HanumanJi coin");
        Assert.NotNull(Find("NextLevelUnlock"));
        Assert.Same(Effect(8), Source("AudioManager").clip);
        Assert.Equal(1, PlayerPrefs.GetInt("unlock_level_2"));
        // Leaving through MainMenu saves the 200 as SivlerCoin, the total that Level_2 needs.
        Do("tap PauseGame.MainMenu", "wait 0.1", "tap Menu.Play", "wait 0.6", "tap Stage.Jump", "wait 0.6");
        // Entering a level starts a fresh count, so the counter is set again before the second
        // 200th coin.
        HanumanCoinCollider.coinCount = 199;
        Do("touch HanumanJi coin");
        Assert.NotNull(Find("NextLevelUnlock"));
        Assert.Equal(1, PlayerPrefs.GetInt("unlock_level_3"));
    }

    [Fact]
    public void ALevelUnlocksOnlyOnce()
    {
        ToLevel("Run");
        HanumanCoinCollider.coinCount = 199;
        // Restart keeps the saved unlock flag, so the second 200th coin scores but shows no unlock
        // panel.
        Do("touch HanumanJi coin", "tap PauseGame.Restart", "wait 0.1");
        HanumanCoinCollider.coinCount = 199;
        Do("touch HanumanJi coin");
        Assert.Equal("200", Text("Score"));
        Assert.Null(Find("NextLevelUnlock"));
    }

    [Fact]
    public void LeavingALevelSavesItsBest()
    {
        // Each tuple pairs a stage button with the PlayerPrefs key that holds its best (spelled as
        // the game spells it) and the collectible of that level.
        foreach ((string button, string key, string coin) in new[] { ("Run", "SivlerCoin", "coin"), ("Jump", "GoldCoin", "coin"), ("Fly", "Diamond", "diamond") })
        {
            ToLevel(button);
            HanumanCoinCollider.coinCount = 200;
            Do("touch HanumanJi " + coin, "tap PauseGame.MainMenu", "wait 0.1");
            // The preset 200 plus one touched collectible gives 201.
            Assert.Equal(201, PlayerPrefs.GetInt(key));
        }
    }

    [Fact]
    public void ALowerScoreLeavesTheSavedBest()
    {
        PlayerPrefs.SetInt("SivlerCoin", 100);
        ToLevel("Run");
        HanumanCoinCollider.coinCount = 41;
        // 41 plus one coin is 42, which is below the saved 100, so the saved value stays.
        Do("touch HanumanJi coin", "tap PauseGame.MainMenu", "wait 0.1");
        Assert.Equal(100, PlayerPrefs.GetInt("SivlerCoin"));
    }

    [Fact]
    public void TheFirstRunTeachesGroundHitThenSkyHitAndSavesTheLesson()
    {
        // With lessonLearnt false the Tutorial key is never set, so the lessons run.
        ToLevel("Run", lessonLearnt: false);
        // Before the prompt, a GroundHit tap is ignored and the hero keeps running.
        Do("tap HanumanJiAction.GroundHit");
        Assert.True(InState("HanumanJi", "run"));
        // Touching the hit trigger pauses time at scale 0 and shows the right hand.
        Do("touch HanumanJi hit");
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(Find("HandRight"));
        // The wrong button keeps the pause.
        Do("tap HanumanJiAction.SkyHit");
        Assert.Equal(0, Time.timeScale);
        Do("tap HanumanJiAction.GroundHit");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("HandRight"));
        // Finishing the first lesson does not yet save Tutorial.
        Assert.False(PlayerPrefs.HasKey("Tutorial"));
        Do("wait 0.1", "touch HanumanJi jump");
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(Find("HandLeft"));
        Do("tap HanumanJiAction.SkyHit");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("HandLeft"));
        // Only after the second lesson is Tutorial written.
        Assert.True(PlayerPrefs.HasKey("Tutorial"));
        // After a restart the hit trigger no longer pauses, since the lesson was saved.
        Do("tap PauseGame.Restart", "wait 0.1", "touch HanumanJi hit");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TheGroundPartThatPassesTheCheckPointLeapfrogsToTheFront()
    {
        ToLevel("Run");
        GameObject first = Find("Ground_1"), second = Find("Ground_2");
        Do("wait 9.9");
        // At 9.9 s the first ground part is still behind the second; by 10.1 s it has moved to
        // exactly 30 ahead.
        Assert.True(Z(first) < Z(second));
        Do("wait 0.2");
        Assert.Equal(Z(second) + 30, Z(first), 3);
    }

    [Fact]
    public void LevelTwoRemovesHazardsAtZeroAndLevelOneBehindTheHero()
    {
        // SivlerCoin is preset to 200 because ToLevel sets it only for the other buttons, and the
        // later trip to Level_2 needs it.
        PlayerPrefs.SetInt("SivlerCoin", 200);
        ToLevel("Run");
        GameObject axe = Spawn("Prefab/L1_Enemy/axe");
        Do("wait 2.5");
        // The level one axe is still alive below z 0 and is removed by 4.1 s.
        Assert.True(axe != null && Z(axe) < 0);
        Do("wait 1.6");
        Assert.True(axe == null);
        Do("tap PauseGame.MainMenu", "wait 0.1", "tap Menu.Play", "wait 0.6", "tap Stage.Jump", "wait 0.6");
        GameObject hammer = Spawn("Prefab/L2_Enemy/hammer");
        Do("wait 2.3");
        // The level two hammer lasts 2.3 s and is gone by 2.4 s.
        Assert.True(hammer != null);
        Do("wait 0.1");
        Assert.True(hammer == null);
    }

    [Fact]
    public void LevelTwoHasItsMusicTapsHazardsStoneCollidersAndGroundEnemyMarker()
    {
        ToLevel("Jump");
        Assert.Equal("Level_2", Source("SoundManager").clip.name);
        Do("tap HanumanJiAction_2.SkyHit");
        Assert.True(InState("HanumanJi", "jump"));
        Assert.Same(Effect(0), Source("AudioManager").clip);
        Do("wait 0.05", "tap HanumanJiAction_2.GroundHit");
        Assert.True(InState("HanumanJi", "GroundAction_1", "GroundAction_2"));
        Do("wait 2.5");
        // Within 2.5 s the level's own generator has produced at least one of its three hazard
        // kinds.
        Assert.Contains(Engine.objects, found => found.name == "hammer(Clone)" || found.name == "stone_2(Clone)" || found.name == "GroundEnemy(Clone)");
        GameObject stone = Spawn("Prefab/L2_Enemy/stone_2");
        Do("wait 0.5");
        // Spawned at z 7, the stone reaches 5.5 after 0.5 s, which is 3 units per second.
        Assert.Equal(5.5f, Z(stone), 2);
        Assert.Equal(Z(stone), Z(stone.transform.GetChild(2).gameObject), 3);
        Spawn("Prefab/L2_Enemy/GroundEnemy");
        Do("touch GroundEnemyMarker GroundEnemy(Clone)");
        // The marker touch sets the flag on the HanumanJiAction_2 singleton.
        Assert.True(HanumanJiAction_2.Instance.IsGroundEnemyCollide);
        // The stone collider ends the run at once, with Effect(4) and health at zero.
        Do("touch HanumanJi stoneCollider", "wait 0.05");
        Assert.NotNull(Find("GameOver"));
        Assert.Same(Effect(4), Source("AudioManager").clip);
        Assert.Equal(0, Health);
    }

    [Fact]
    public void LevelTwoMaceStrikesAndAGroundEnemyReachingTheLineEndsTheRun()
    {
        ToLevel("Jump");
        GameObject enemy = Spawn("Prefab/L2_Enemy/GroundEnemy");
        Do("touch Gada GroundEnemy(Clone)", "tap HanumanJiAction_2.GroundHit", "touch Gada GroundEnemy(Clone)");
        // In level two the hero's BoxCollider is off during the strike and back on by 1.1 s.
        Assert.False(Find("HanumanJi").GetComponent<BoxCollider>().enabled);
        Do("wait 1.1");
        Assert.True(enemy == null);
        Assert.True(Find("HanumanJi").GetComponent<BoxCollider>().enabled);
        Spawn("Prefab/L2_Enemy/GroundEnemy");
        // A ground enemy reaching DestroyCubes ends the run.
        Do("touch DestroyCubes GroundEnemy(Clone)", "wait 0.05");
        Assert.NotNull(Find("GameOver"));
    }

    [Fact]
    public void LevelThreeHasItsMusicTapsKeysAndRisingStoneMonstersAndFlyingDevils()
    {
        ToLevel("Fly");
        Assert.Equal("Level_3", Source("SoundManager").clip.name);
        // In level three LeftArrow and RightArrow each choose one ground action.
        Do("key LeftArrow", "wait 0.02");
        Assert.True(InState("HanumanJi", "GroundAction_1"));
        Do("key RightArrow", "wait 0.02");
        Assert.True(InState("HanumanJi", "GroundAction_2"));
        Do("wait 0.05", "tap HanumanJiAction_3.GroundHit");
        Assert.True(InState("HanumanJi", "GroundAction_2"));
        Do("touch HanumanJi diamond");
        Assert.Equal("1", Text("Score"));
        GameObject monster = Spawn("Prefab/L3_Enemy/StoneMonster");
        Do("wait 0.5");
        // Spawned at y 0, the monster has risen above 0.2 after half a second.
        Assert.True(monster.transform.position.y > 0.2f);
        // Gada striking enemyStone puts the monster into SkyHit, and it is removed within 0.7 s.
        Do("touch Gada enemyStone");
        Assert.True(InState("StoneMonster(Clone)", "SkyHit"));
        Do("wait 0.7");
        Assert.True(monster == null);
        GameObject devil = Spawn("Prefab/L3_Enemy/devil fly");
        Do("touch HanumanJi enemy", "wait 1.1");
        Assert.NotNull(Find("GameOver"));
        // Game Over also disables the devil's EnemyMovement.
        Assert.False(devil.GetComponent<EnemyMovement>().enabled);
    }

    [Fact]
    public void TheOtherControllerTakesTapsAndKeysEndsOnAnEnemyAndHidesTapNowAfterAContinue()
    {
        ToLevel("Run");
        // The TapNow hint is present when the run starts.
        Assert.NotNull(Find("TapNow"));
        Do("key LeftArrow", "wait 0.02");
        Assert.True(InState("HanumanJi", "SkyHit"));
        Do("wait 0.05", "tap HanumanJiAction_level2.GroundHit");
        Assert.True(InState("HanumanJi", "GroundAction_1", "GroundAction_2"));
        Lose();
        Assert.True(HanumanJiAction_level2.Instance.isGameEnd);
        // The Ad_video continue clears isGameEnd and hides TapNow.
        Do("tap GameOver.Ad_video", "wait 0.1");
        Assert.False(HanumanJiAction_level2.Instance.isGameEnd);
        Assert.Null(Find("TapNow"));
    }
}
