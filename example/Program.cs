// The start: does the host's part. It builds the scene, runs frames and drives each job as the
// player or the game's own code would, then prints what each job produced.
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using UnityEngine;
using UserDialogMessage;

public static class Program
{
    public static void Main()
    {
        GameScene s = Start();
        // All jobs share one scene and clock, so order matters: each sees the state the earlier
        // jobs left, and Tutorial runs last because it leaves Time.timeScale at 0.
        foreach (Func<GameScene, string> job in new Func<GameScene, string>[] { SelfRemovingScripts, CheckpointArrows, MissionPanels,
            ErrorReports, Missions, Weapons, ShopCategories, Crosshair, Sounds, Tutorial })
            Console.WriteLine(job(s));
    }

    public static GameScene Start()
    {
        GameScene s = GameScene.Build();
        // One 0.25 s frame, so every script's Start runs before any job.
        Frames(1);
        return s;
    }

    public static void Frames(int count, float seconds = 0.25f)
    {
        // Each frame adds seconds to real time, and seconds times timeScale to Time.time.
        for (int i = 0; i < count; i++) EngineHost.RunFrame(seconds);
    }

    public static string Arrows(GameScene s)
    {
        // HUD has a plain Transform, so only arrow copies under it count, and inactive arrows are
        // skipped.
        RectTransform[] shown = s.Arrows.gameObject.GetComponentsInChildren<RectTransform>();
        return shown.Length + " shown" + string.Concat(shown.Select(a => " at " + a.position + " pointing " + a.up));
    }

    static string Corners(GameScene s)
    {
        // Skip(1) drops the parent's own RectTransform, leaving the four corners in the order they
        // were made.
        return string.Join(" ", s.Crosshair.ParentForTargets.GetComponentsInChildren<RectTransform>().Skip(1).Select(c => c.anchoredPosition));
    }

    public static string SelfRemovingScripts(GameScene s)
    {
        // The XML names only two fields; DamageInBody keeps its default.
        XmlWeaponInfo info = (XmlWeaponInfo)new XmlSerializer(typeof(XmlWeaponInfo)).Deserialize(
            new StringReader("<XmlWeaponInfo><MaxCountAmmo>90</MaxCountAmmo><WeaponName>AK</WeaponName></XmlWeaponInfo>"));
        // Each bool cast is false once its object is destroyed.
        return string.Format("Lags left: {0}, its object: {1}; iOS build object left: {2}; SpriteData sprite: {3}; XML weapon {4}: ammo {5}, body damage {6}", (bool)s.Lags, (bool)s.Lags.gameObject, (bool)s.IOSBuild.gameObject,
            SpriteData.I.Health.name, info.WeaponName, info.MaxCountAmmo, info.DamageInBody);
    }

    public static string CheckpointArrows(GameScene s)
    {
        // The enemy's target point is 2 units above it; the checkpoint's uses no offset.
        s.Arrows.AddTarget(s.Enemy, new Vector3(0, 2, 0));
        s.Arrows.AddTarget(s.Checkpoint);
        // Two frames, so the arrows' per-frame updates run.
        Frames(2);
        string result = "Arrows: " + Arrows(s);
        // Active shows the pause panel and raises its Activity event with ID 1.
        s.Pause.Active(true);
        result += "\nPaused: " + Arrows(s);
        s.Pause.Active(false);
        // Split keeps only the count, which is the first word.
        result += "; resumed: " + Arrows(s).Split(' ')[0];
        s.Arrows.Remove(s.Enemy);
        result += "; enemy removed: " + Arrows(s).Split(' ')[0];
        s.Arrows.Clear();
        return result + "; cleared: " + Arrows(s);
    }

    public static string MissionPanels(GameScene s)
    {
        s.Completed.Set(coins: 150);
        s.Failed.Set("Out of time");
        string result = string.Format("Completed panel: {0}, coins {1}, ammo shown {2}; failed panel: {3}, reason {4}", s.Completed.gameObject.activeSelf,
            s.Completed.RewardCoinsText.text, s.Completed.RewardAmmoText.enabled || s.Completed.RewardAmmoImage.enabled, s.Failed.gameObject.activeSelf, s.Failed.FailedText.text);
        // A null reason, to see whether the text stays shown.
        s.Failed.Set(null);
        return result + "; no reason, text shown " + s.Failed.FailedText.enabled;
    }

    public static string ErrorReports(GameScene s)
    {
        // Only the messages sent by the three calls below are printed.
        int sent = UserAnalytics.Messages.Count;
        EditorDebugError.ObjectIsNull(typeof(TestAudio), "Sound", false);
        EditorDebugError.ComponentIsNull(typeof(CheckPointArrow), typeof(MiniPullCheckArrow), true);
        EditorDebugError.DublicateScript(typeof(SpriteData), SpriteData.I.gameObject, s.IOSBuild.gameObject, true);
        return "Reports sent: " + string.Join(" | ", UserAnalytics.Messages.Skip(sent));
    }

    public static string Missions(GameScene s)
    {
        // The parts chain core 0 to binder 3 and core 3 to binder 7; the third part is all
        // defaults, with null Binders.
        MissionInfo mission = new MissionInfo
        {
            Data = new MissionData { InnerPath = "Missions/Mission1" },
            TreeParts = new[]
            {
                new StaticMissionData.BindMissionParts { Core = 0, Count = 1, Binders = new[] { 3 } },
                new StaticMissionData.BindMissionParts { Core = 3, Count = 1, Binders = new[] { 7 } },
                new StaticMissionData.BindMissionParts()
            }
        };
        // Create works from InnerPath, the asset GameScene added.
        GameObject created = mission.Create();
        return string.Format("{0} created, active: {1}; next parts after -1, 0, 3, 7: {2}", created.name,
            created.activeInHierarchy, string.Join(", ", new[] { -1, 0, 3, 7 }.Select(mission.NextPart)));
    }

    public static string Weapons(GameScene s)
    {
        s.Weapons.Init();
        UserDialogMessageControllerParams dialog = new UserDialogMessageControllerParams
        {
            UIParams = new UserDialogMessageUIParams { main = "Buy the rifle?" },
            OnAccept = () => s.Weapons.BuyWeapon(WeaponsKinds.Rifle)
        };
        // Accepting twice buys the rifle a second time; the printed count shows how a repeat buy
        // is handled.
        dialog.OnAccept();
        dialog.OnAccept();
        PropertiesWeapon rifle = s.Weapons.GetWeaponByKind(WeaponsKinds.Rifle);
        return string.Format("{0} Accepted twice: player has {1}, {2}, shown {3}; shotgun: {4}", dialog.UIParams.main,
            s.Weapons.PlayerWeapons.Count, rifle.gameObject.name, rifle.gameObject.activeSelf, s.Weapons.GetWeaponByKind(WeaponsKinds.Shotgun) == null ? "none" : "yes");
    }

    public static string ShopCategories(GameScene s)
    {
        // The initializer fills the list that Models already holds.
        ShopWeaponCategory weapons = new ShopWeaponCategory { Category = WeaponsSubTypes.Rifles, Models = { new ShopWeapon { Kind = WeaponsKinds.Rifle }, new ShopWeapon { Kind = WeaponsKinds.Sniper } } };
        ShopClothCategory clothes = new ShopClothCategory { Category = ClothesSubTypes.Jackets, Models = { new ShopCloth { Kind = ClothesKinds.Jacket } } };
        weapons.Init();
        clothes.Init();
        // Named gives Name #ID; ShopWeapon.Init makes the rifle Rifle #1 and the sniper Sniper #3,
        // and ShopCloth.Init makes the jacket Jacket #1.
        return string.Format("Shop: {0} with {1}; {2} with {3}", Named(weapons), string.Join(", ", weapons.Models.Select(Named)), Named(clothes), Named(clothes.Models[0]));
    }

    static string Named(IdentifierClass data)
    {
        return data.Name + " #" + data.ID;
    }

    public static string Crosshair(GameScene s)
    {
        Transform crosshair = s.Crosshair.ParentForTargets.transform;
        s.Crosshair.SetTarget(s.Checkpoint);
        // A second call with the same target tests setting a target twice.
        s.Crosshair.SetTarget(s.Checkpoint);
        Frames(1);
        string result = string.Format("Crosshair at {0}, facing {1}, corners {2}", crosshair.position, crosshair.forward, Corners(s));
        // Moving the target and then running one frame shows whether the crosshair follows.
        s.Checkpoint.position = new Vector3(5, 0, 20);
        Frames(1);
        result += "\nFollowed to " + crosshair.position;
        // The enemy is tagged AI; its corners are read with no frame in between.
        s.Crosshair.SetTarget(s.Enemy);
        result += "; on AI, corners " + Corners(s);
        s.Crosshair.ClearTarget();
        return result + "; cleared, shown: " + crosshair.gameObject.activeSelf;
    }

    public static string Sounds(GameScene s)
    {
        s.Audio.Play3DSound(false);
        s.Audio.Play2DLoopSound(true);
        s.Audio.Pause(true);
        // isPlaying is read while the listener is paused, so it tells which sources keep playing
        // during a pause.
        string result = string.Join(" | ", UnityEngine.Object.FindObjectsOfType<AudioSource>().Select(a => string.Format("{0} at {1}: 3D {2}, loop {3}, plays in pause {4}",
            a.clip.name, a.transform.position, a.spatialBlend == 1, a.loop, a.isPlaying)));
        s.Audio.Pause(false);
        // Eight 0.25 s frames make 2 s, the clip's length.
        Frames(8);
        return result + "; left after 2 s: " + UnityEngine.Object.FindObjectsOfType<AudioSource>().Length;
    }

    public static string Tutorial(GameScene s)
    {
        TutorialAnimations tutorial = s.Tutorial;
        tutorial.gameObject.SetActive(false);
        // Turning the object off and on stops its coroutines and reruns OnEnable, which rebuilds
        // the waits and starts the animation TypeAnim picks.
        tutorial.gameObject.SetActive(true);
        // Twelve frames of 0.25 s, 3 s in all, reading the sprite after each.
        string result = "Swipe, a frame each 0.25 s: " + string.Concat(Enumerable.Range(0, 12).Select(i => { Frames(1); return tutorial.Target.sprite.name; }));
        // At timeScale 0, Time.time stops, so a WaitForSeconds never ends; only
        // realtimeSinceStartup and the frame count still move.
        Time.timeScale = 0;
        tutorial.TypeAnim = TypeAnimation.ImageFlashColor;
        tutorial.gameObject.SetActive(false);
        tutorial.gameObject.SetActive(true);
        // R marks a frame whose green is 0, as in EndColor.
        return result + "; (R)ed flash in paused time: " + string.Concat(Enumerable.Range(0, 12).Select(i => { Frames(1); return tutorial.Target.color.g == 0 ? "R" : "-"; }));
    }
}
