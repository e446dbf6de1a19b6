/*
 * Builds a playable scene in code on the stub engine and drives it frame by frame. Build wipes the
 * engine and wires up prefabs, the cannon, an eight-ball chain, the coin spawner, and the boss
 * with its flower. It then runs one frame so that every Start has run. Play steps frames and logs
 * a status line, and Main shoots at items, then at the first flower with nobom set.
 */
using System;
using System.Linq;
using UnityEngine;
using static UnityEngine.Object;

// The host's part: lays out the scene in code, taps and plays frames.
public static class Scene
{
    // Objects named ...Prefab stay out of play, for Instantiate to copy.
    static GameObject Add(string name, float x, float y, params Type[] components)
    {
        GameObject obj = new(name);
        obj.prefab = name.EndsWith("Prefab");
        obj.transform.position = new(x, y, 0);
        foreach (Type type in components)
            obj.AddComponent(type);
        return obj;
    }

    public static void Build()
    {
        Engine.Reset();
        // The flag is static and Engine.Reset leaves it alone, so a shot still flying from an
        // earlier scene would block Shoot.
        GameState.EndFlying();
        GameObject ball = Add("BallPrefab", 0, 0, typeof(Sphere), typeof(Rigidbody), typeof(Collider));
        ball.tag = "Sphere";
        // AddComponent runs Awake at once, which sets BallShooter.instance; ballPrefab and slot
        // must be in place before the first Engine.Step, whose Start loads a ball.
        BallShooter shooter = Add("Cannon", 0, -4).AddComponent<BallShooter>();
        shooter.ballPrefab = ball;
        shooter.slot = new Slot { transform = shooter.transform };
        SphereController chain = Add("Chain", 0, 4).AddComponent<SphereController>();
        for (int i = 0; i < 8; i++)
            chain.spheres.Add(Instantiate(ball, new(-2 - i, 4, 0), Quaternion.identity).GetComponent<Sphere>());
        Add("Main", 0, 0, typeof(MainController)).AddComponent<SpawnAndMoveObjects>().prefab = Add("CoinPrefab", 0, 0, typeof(Coin));
        Add("Utils", 0, 0).AddComponent<MonoUtils>().coinMoveTarget = Add("CoinTarget", 6, 5).transform;
        Add("Bound", 0, 0, typeof(Bound)).AddComponent<Collider>().radius = 12;
        Add("Boosters", 0, 0, typeof(UnityEngine.UI.Text), typeof(BoosterNumber));

        GameObject flower = Add("FlowerPrefab", 0, 0, typeof(Rigidbody), typeof(Collider));
        // Stop is placed before it gets a parent, so (0,-0.5) becomes its offset from the flower,
        // and as a child of a prefab it stays out of play.
        Transform stop = flower.AddComponent<Flowerboster>().vitridung = Add("Stop", 0, -0.5f).transform;
        stop.parent = flower.transform;
        HoaBooter boss = Add("Boss", 5, 3).AddComponent<HoaBooter>();
        boss.skeletonAnimation = boss.gameObject.AddComponent<Spine.Unity.SkeletonAnimation>();
        boss.positionboster = Add("Danposi", 0, -1).transform;
        // Danposi likewise keeps the offset (0,-1), which puts it at (5,2) while the boss is at
        // (5,3).
        boss.positionboster.parent = boss.transform;
        boss.BosterBullet = flower;
        boss.target = Add("FlowerTarget", 5, -1).transform;
        boss.velocity = new(0, -1, 0);
        boss.dixuong = -1;
        boss.dilen = 6;
        Engine.Step();
    }

    public static GameObject PutItem(Type type)
    {
        return Add(type.Name, 1, 0, typeof(Collider), type);
    }

    public static void Play(float seconds)
    {
        // The frame count is rounded: with deltaTime 0.02, Play(2) runs 100 frames and Play(0.36)
        // runs 18.
        for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
        {
            Engine.Step();
            Sphere loaded = BallShooter.instance.slot.sphere;
            if (Time.frameCount % 50 == 0)
                Console.WriteLine($"{Time.time}s: chain head at x {FindObjectsOfType<SphereController>()[0].spheres.FirstOrDefault()?.transform.position.x:0.0}, loaded {(loaded.isBomb ? "bomb" : loaded.isMultiColor ? "multi-colour" : "colour " + loaded.color)}, flying {GameState.isFlying}, flowers {FindObjectsOfType<Flowerboster>().Length}, coins {FindObjectsOfType<Coin>().Length}");
        }
    }

    public static void Main(string[] args)
    {
        Build();
        // Each argument names a class looked up in the assembly that holds Item; with no
        // arguments, a coin item is used.
        foreach (string name in args.Length > 0 ? args : new[] { "ItemCoin" })
        {
            BallShooter.instance.Shoot(PutItem(typeof(Item).Assembly.GetType(name)).transform.position);
            Play(2);
        }
        Flowerboster flower;
        while ((flower = FindObjectsOfType<Flowerboster>().FirstOrDefault(f => f.nobom)) == null)
            Play(Time.deltaTime);
        BallShooter.instance.Shoot(flower.transform.position);
        Play(2);
    }
}
