// The prefabs that Resources.Load is given in src/, each the plainest object that lets its job
// run: the tags and children that the scripts look up, and the scripts that move them toward the
// hero. No art.
using UnityEngine;

public static class Prefabs
{
    public static void Register()
    {
        for (int i = 1; i <= 7; i++)
        {
            Resources.Register("Prefab/Coins/Level_1/Coin_" + i, Coins("Coin_" + i, "coin"));
        }
        for (int i = 1; i <= 4; i++)
        {
            Resources.Register("Prefab/Coins/Level_2/Coin_" + i, Coins("Coin_" + i, "coin"));
            Resources.Register("Prefab/Coins/Level_3/Coin_" + i, Coins("Coin_" + i, "diamond"));
        }
        foreach (string weapon in new[] { "axe", "hammer", "spikey mace", "Fire" })
        {
            Resources.Register("Prefab/L1_Enemy/" + weapon, Weapon(weapon));
        }
        Resources.Register("Prefab/L1_Enemy/GroundEnemy", GroundEnemy());
        Resources.Register("Prefab/L2_Enemy/GroundEnemy", GroundEnemy());
        Resources.Register("Prefab/L2_Enemy/hammer", Weapon("hammer"));
        GameObject stone = Scenes.Make("stone_2");
        Scenes.Add<EnemyMovement_stone>(stone, ("speed", 3f), ("EnemyDistroyCheckPoint", 0f));
        Scenes.Make("stoneCollider", parent: stone).AddComponent<BoxCollider>();
        Scenes.Make("stoneCollider_2", parent: stone).AddComponent<BoxCollider>();
        Scenes.Add<ShadowMovement>(Scenes.Make("Shadow", parent: stone), ("enemy", stone));
        Resources.Register("Prefab/L2_Enemy/stone_2", stone);
        GameObject devil = Flyer("devil fly", "enemy", 1);
        Scenes.Add<EnemyMovement>(devil, ("speed", 3f));
        Resources.Register("Prefab/L3_Enemy/devil fly", devil);
        GameObject monster = Flyer("StoneMonster", "enemyStone", 0);
        Scenes.Add<StoneMonsterMovement>(monster, ("speed", 3f));
        Resources.Register("Prefab/L3_Enemy/StoneMonster", monster);
    }

    /// <summary>
    /// A group tagged AllCoin that moves; its coin spins. A coin faces +z, so it moves with a
    /// negative speed.
    /// </summary>
    static GameObject Coins(string name, string tag)
    {
        GameObject group = Scenes.Make(name, "AllCoin");
        Scenes.Add<CoinMovement>(group, ("speed", -3f), ("EnemyDistroyCheckPoint", -5f));
        GameObject coin = Scenes.Make("Coin", tag, parent: group);
        coin.AddComponent<BoxCollider>();
        coin.AddComponent<RotateCoin>();
        return group;
    }

    /// <summary>
    /// A thrown weapon spins about the axis it travels along.
    /// </summary>
    static GameObject Weapon(string name)
    {
        GameObject weapon = Scenes.Make(name, "weapon");
        weapon.AddComponent<BoxCollider>();
        Scenes.Add<EnemyMovement>(weapon, ("speed", 3f));
        Scenes.Add<WeeaponRotation>(weapon, ("z", true), ("speed", 360f));
        return weapon;
    }

    /// <summary>
    /// Child 0 is what the mace's strike hides for a moment.
    /// </summary>
    static GameObject GroundEnemy()
    {
        GameObject enemy = Scenes.Make("GroundEnemy", "enemy");
        enemy.AddComponent<BoxCollider>();
        enemy.AddComponent<Animator>().Play("walk");
        Scenes.Add<EnemyMovement>(enemy, ("speed", 3f));
        enemy.AddComponent<enemyCoinCollide>();
        Scenes.Make("Club", parent: enemy);
        return enemy;
    }

    /// <summary>
    /// Level 3's enemies: the tagged collider stands two levels below the root that moves. The
    /// generator keeps the root at the hero's height, so a flyer's body is raised.
    /// </summary>
    static GameObject Flyer(string name, string tag, float height)
    {
        GameObject root = Scenes.Make(name);
        root.AddComponent<Animator>().Play("fly");
        GameObject body = Scenes.Make("Body", position: new Vector3(0, height, 0), parent: root);
        Scenes.Make("Collider", tag, position: body.transform.position, parent: body).AddComponent<SphereCollider>();
        return root;
    }
}
