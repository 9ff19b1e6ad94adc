// Each job through the start's scene, then the rules and error paths the jobs rest on.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The assembly attribute above turns off xUnit's parallel runs, so these tests run one at a time,
/// and each builds its own scene with Program.Start.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Each job gets a fresh scene, and its whole returned text must match exactly, so any change
    /// in a job's wording or number format fails its test.
    /// </summary>
    static void Job(Func<GameScene, string> job, string expected) { Assert.Equal(expected, job(Program.Start())); }

    [Fact] public void SelfRemovingScripts() { Job(Program.SelfRemovingScripts, "Lags left: False, its object: True; iOS build object left: False; SpriteData sprite: health; XML weapon AK: ammo 90, body damage 3"); }
    /// <summary>
    /// The expected text spans two lines: both arrows show, pausing hides them, and resuming shows
    /// both again.
    /// </summary>
    [Fact] public void CheckpointArrows() { Job(Program.CheckpointArrows, "Arrows: 2 shown at (640.0, 514.7, 0.0) pointing (-0.0, -1.0, 0.0) at (1140.0, 360.0, 0.0) pointing (1.0, 0.0, 0.0)\nPaused: 0 shown; resumed: 2; enemy removed: 1; cleared: 0 shown"); }
    [Fact] public void MissionPanels() { Job(Program.MissionPanels, "Completed panel: True, coins 150, ammo shown False; failed panel: True, reason Out of time; no reason, text shown False"); }
    [Fact] public void ErrorReports() { Job(Program.ErrorReports, "Reports sent: ERROR CheckPointArrow: Component MiniPullCheckArrow is null | ERROR SpriteData: Dublicate on . First on SpriteData"); }
    [Fact] public void Missions() { Job(Program.Missions, "Mission1 created, active: True; next parts after -1, 0, 3, 7: 0, 3, 7, -1"); }
    [Fact] public void Weapons() { Job(Program.Weapons, "Buy the rifle? Accepted twice: player has 1, Rifle, shown False; shotgun: none"); }
    [Fact] public void ShopCategories() { Job(Program.ShopCategories, "Shop: Rifles #1 with Rifle #1, Sniper #3; Jackets #1 with Jacket #1"); }
    [Fact] public void Crosshair() { Job(Program.Crosshair, "Crosshair at (20.0, 1.0, -5.0), facing (0.0, 0.0, -1.0), corners (-520.0, 170.0) (520.0, 170.0) (-520.0, -70.0) (520.0, -70.0)\nFollowed to (5.0, 1.0, 20.0); on AI, corners (-20.0, 20.0) (20.0, 20.0) (-20.0, -20.0) (20.0, -20.0); cleared, shown: False"); }
    [Fact] public void Sounds() { Job(Program.Sounds, "shot at (0.0, 0.0, 10.0): 3D True, loop False, plays in pause False | shot at (0.0, 0.0, 10.0): 3D False, loop True, plays in pause True; left after 2 s: 1"); }
    /// <summary>
    /// Each letter is the sprite seen at one frame, with frames 0.25 s apart.
    /// </summary>
    [Fact] public void Tutorial() { Job(Program.Tutorial, "Swipe, a frame each 0.25 s: AAABBCCAAAAB; (R)ed flash in paused time: ---RR----RR-"); }

    [Fact]
    public void ArrowsRemoveEveryNodeOfATarget_ReusePooledArrows_DropDestroyedTargets()
    {
        GameScene s = Program.Start();
        // The enemy is added twice, so it has two nodes.
        s.Arrows.AddTarget(s.Enemy);
        s.Arrows.AddTarget(s.Enemy);
        s.Arrows.AddTarget(s.Checkpoint);
        // One Remove drops both enemy nodes, so only the checkpoint's arrow stays shown.
        s.Arrows.Remove(s.Enemy);
        Assert.StartsWith("1 shown", Program.Arrows(s));
        s.Arrows.AddTarget(s.Enemy);
        // Three adds made three arrow children, and the count is still three, so the re-added
        // enemy reuses a pooled arrow instead of making a new child.
        Assert.Equal(3, s.Arrows.transform.childCount);
        UnityEngine.Object.Destroy(s.Checkpoint.gameObject);
        // Unity's Destroy takes effect only after the current frame, so frames are advanced before
        // the next Remove.
        Program.Frames(2);
        s.Arrows.Remove(s.Enemy);
        // The destroyed target's node is dropped, and its arrow goes back to the pool.
        Assert.StartsWith("0 shown", Program.Arrows(s));
    }

    [Fact]
    public void WeaponsBoughtUnderNextKey_KindNotListedIsNotBought()
    {
        GameScene s = Program.Start();
        s.Weapons.BuyWeapon(WeaponsKinds.Sniper);
        s.Weapons.BuyWeapon(WeaponsKinds.Shotgun);
        s.Weapons.BuyWeapon(WeaponsKinds.Pistol);
        // Sniper is missing from the result, and ordering by key gives Shotgun before Pistol, so
        // each purchase takes a higher key.
        Assert.Equal(new[] { WeaponsKinds.Shotgun, WeaponsKinds.Pistol }, s.Weapons.PlayerWeapons.OrderBy(p => p.Key).Select(p => p.Value.Type));
        // The weapon found by kind is the same instance as the first listed one, not a copy.
        Assert.Same(s.Weapons.PW[0], s.Weapons.GetWeaponByKind(WeaponsKinds.Pistol));
    }

    [Fact]
    public void TutorialRandomSpeedWaitsWithinItsRange()
    {
        GameScene s = Program.Start();
        s.Tutorial.RandomSpeed = true;
        // With equal minimum and maximum, the random waits are fixed, so the sprite sequence is
        // predictable.
        s.Tutorial.MinSpeedBetweenAnim = s.Tutorial.MaxSpeedBetweenAnim = 0.5f;
        s.Tutorial.MinSpeedPlayAnim = s.Tutorial.MaxSpeedPlayAnim = 0.25f;
        // The object is turned off and on again so the tutorial starts over with the new speeds.
        s.Tutorial.gameObject.SetActive(false);
        s.Tutorial.gameObject.SetActive(true);
        Assert.Equal("ABCA", string.Concat( Enumerable.Range(0, 4).Select(i => { Program.Frames(1); return s.Tutorial.Target.sprite.name; })));
    }
}
