/*
 * Xunit checks of play driven through Scene: most tests build a fresh scene, act, play some
 * seconds of frames and assert on what is still in play. Expected times follow from 0.02 s frames,
 * the 10 units/s shot and the 0.5 units/s chain.
 */
using System.Linq;
using Bravivio;
using UnityEngine;
using Xunit;

public class GameTests
{
    static Sphere Loaded => BallShooter.instance.slot.sphere;
    static float HeadX => All<SphereController>()[0].spheres[0].transform.position.x;
    static T[] All<T>() => Object.FindObjectsOfType<T>();

    // A new scene and a shot at an item of the given class; returns the shot.
    static Sphere ShootAt(System.Type item)
    {
        Scene.Build();
        // This is read before Shoot, which loads a new ball into the slot.
        Sphere shot = Loaded;
        BallShooter.instance.Shoot(Scene.PutItem(item).transform.position);
        return shot;
    }

    [Fact]
    public void ShotFliesToTheTapUntilItLeavesTheBound()
    {
        Scene.Build();
        Sphere shot = Loaded;
        // The first shot aims at the origin, 4 units from the cannon, so it arrives after 0.4 s;
        // the second is ignored while the first flies.
        BallShooter.instance.Shoot(default);
        Sphere loaded = Loaded;
        BallShooter.instance.Shoot(default);
        Scene.Play(0.4f);
        Assert.True(System.Math.Abs(shot.transform.position.y) < 0.01f && loaded == Loaded);
        // The loaded ball is moved outside the bound and must stay in play, while the shot passes
        // y 12.5 (bound radius 12 plus its own 0.5) about 1.25 s later.
        loaded.transform.position = new(0, -30, 0);
        Scene.Play(1.5f);
        Assert.True(!shot.gameObject.inPlay && !GameState.isFlying && loaded.gameObject.inPlay);
    }

    [Fact]
    public void ItemGoesWithAFlyingBallThatTouchesItElseAfterTenSeconds()
    {
        Sphere shot = ShootAt(typeof(Item));
        // This item sits on the chain head, where no flying ball comes, so it lasts until its ten
        // seconds run out.
        Scene.PutItem(typeof(Item)).transform.position = new(-2, 4, 0);
        // Contact starts when centres are under 1 apart; the first item is 4.12 from the cannon,
        // so the shot touches it after about 0.32 s.
        Scene.Play(0.36f);
        Assert.True(!shot.gameObject.inPlay && All<Item>().Length == 2);
        Scene.Play(0.1f);
        Assert.Single(All<Item>());
        Scene.Play(9.6f);
        Assert.Empty(All<Item>());
    }

    // Each item changes the loaded ball, or holds the chain or runs it back for a while.
    [Theory]
    [InlineData(typeof(ItemBomb), 0.75f)]
    [InlineData(typeof(ItemColor), 0.75f)]
    [InlineData(typeof(ItemMultiColor), 0.75f)]
    [InlineData(typeof(ItemPause), 0)]
    [InlineData(typeof(ItemBackward), -0.75f)]
    public void ItemChangesTheLoadedBallOrTheChain(System.Type item, float move)
    {
        ShootAt(item);
        Scene.Play(0.5f);
        float x = HeadX;
        Scene.Play(1.5f);
        // Between 0.5 s and 2 s a running chain moves 1.5 × 0.5 = 0.75, a paused one stays, and
        // one running backward loses 0.75.
        Assert.Equal(x + move, HeadX, 3);
        Assert.Equal((item == typeof(ItemBomb), item == typeof(ItemColor), item == typeof(ItemMultiColor), false), (Loaded.isBomb, Loaded.color == 1, Loaded.isMultiColor, GameState.isFlying));
        Scene.Play(3);
        Assert.True(HeadX > x);
    }

    [Fact]
    public void CoinFliesThroughTheArcToTheTargetAndGoes()
    {
        ShootAt(typeof(ItemCoin));
        Scene.Play(0.76f);
        Assert.Contains(All<Coin>(), c => (c.transform.position - new Vector3(3.146f, 2.854f, -1)).magnitude < 0.01f);
        Scene.Play(0.46f);
        Assert.Contains(All<Coin>(), c => c.transform.position == new Vector3(6, 5, -1));
        Scene.Play(0.3f);
        Assert.True(All<Coin>().Length == 0 && !GameState.isFlying);
    }

    [Fact]
    public void RainBombBlowsUpChainBallsOverTime()
    {
        ShootAt(typeof(ItemRainBomb));
        Scene.Play(1);
        // With the shot gone, 9 balls were in play: 8 in the chain and the loaded one. The first
        // bomb removes two, and the next four take the other six.
        Assert.True(All<Sphere>().Length == 7 && !GameState.isFlying);
        Scene.Play(2.5f);
        Assert.Single(All<Sphere>());
    }

    [Fact]
    public void BossFiresVolleysAndAFlowerAtDanposiHalfASecondLater()
    {
        Scene.Build();
        var state = HoaBooter.instance.skeletonAnimation.state;
        foreach (float volley in new[] { 2, 4.5f, 7 })
        {
            Scene.Play(volley + 0.52f - Time.time);
            Assert.Equal(new[] { "ban", "idle" }, state.animations);
            // Danposi hangs 1 below the boss at (5,3), so a fresh flower is at (5,2); earlier
            // flowers must have left that point for Single to pass.
            Assert.Single(All<Flowerboster>(), f => f.transform.position == new Vector3(5, 2, 0));
            state.animations.Clear();
        }
    }

    [Fact]
    public void FlowerbosterIsHeldPastItsLimitsThenGivesABomb()
    {
        Scene.Build();
        Scene.Play(3);
        Flowerboster flower = All<Flowerboster>()[0];
        Loaded.transform.position = flower.transform.position;
        Scene.Play(3);
        Assert.True(flower.nobom && flower.transform.position.z == 0 && flower.vitridung.position.y < -1 && !Loaded.isBomb);
        Loaded.transform.position = flower.transform.position;
        Scene.Play(0.02f);
        Assert.True(Loaded.isBomb && !flower.gameObject.inPlay);

        Scene.Build();
        HoaBooter.instance.velocity = new(0, 1, 0);
        HoaBooter.instance.dilen = 3;
        Scene.Play(5);
        Assert.Equal(3.52f, All<Flowerboster>()[0].transform.position.y, 2);
    }

    [Fact]
    public void FlowerdanMovesToTheTargetThenGivesABomb()
    {
        Scene.Build();
        GameObject flower = Scene.PutItem(typeof(Flowerdan));
        flower.GetComponent<Flowerdan>().speed = 2;
        // From (1,0) to the target at (5,-1) is 4.12 units, about 2.06 s at speed 2, so the loaded
        // ball put on the flower at 3 s sits at (5,-1).
        Scene.Play(3);
        Loaded.transform.position = flower.transform.position;
        Scene.Play(0.02f);
        Assert.True(Loaded.transform.position == new Vector3(5, -1, 0) && Loaded.isBomb && !flower.inPlay);
    }

    [Fact]
    public void BonusTextShowsItsTextFadesAndGoes()
    {
        GameObject bonus = new("Bonus");
        TextMesh[] meshes = { bonus.AddComponent<TextMesh>(), bonus.AddComponent<TextMesh>() };
        BonusText text = bonus.AddComponent<BonusText>();
        text.text = "+1";
        Engine.Step();
        text.OnUpdate(0.25f);
        text.OnAnimationComplete();
        Assert.True(meshes.All(m => m.text == "+1" && m.color.a == 0.25f) && !bonus.inPlay);
    }

    [Fact]
    public void BoosterNumberFollowsItsBoosterUntilDestroyed()
    {
        // Booster counts are static and outlive Engine.Reset, so this value is already there when
        // Build adds the label.
        Utils.SetBoosterNumber(0, 3);
        Scene.Build();
        UnityEngine.UI.Text label = All<UnityEngine.UI.Text>()[0];
        Assert.Equal("3", label.text);
        Utils.SetBoosterNumber(0, 7);
        Object.Destroy(label.gameObject);
        Utils.SetBoosterNumber(0, 5);
        // The label keeps 7, so after the destroy it no longer follows changes.
        Assert.Equal("7", label.text);
    }
}
