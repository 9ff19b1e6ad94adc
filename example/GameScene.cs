// The start's scene, built from the project's own classes and wired as a Unity scene would wire
// them. The start and the tests both build it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the built scene's objects so the jobs and tests can reach them; Build makes a new one on
/// each call.
/// </summary>
public class GameScene
{
    public Camera Cam;
    public Transform Enemy, Checkpoint;
    public CheckPointArrow Arrows;
    public UIPausePanel Pause;
    public TargetCrosshair Crosshair;
    public UIMissionCompletedInfo Completed;
    public UIMissionFailedInfo Failed;
    public PlWeapLst Weapons;
    public TutorialAnimations Tutorial;
    public TestAudio Audio;
    public Lags Lags;
    public ScriptForIOSBuild IOSBuild;

    // A script on a new object that stays inactive while wire sets its fields, as a scene's values
    // are in place before Awake.
    static T Make<T>(string name, Action<T> wire = null) where T : Component
    {
        GameObject go = new GameObject(name);
        // The object is inactive, so AddComponent runs neither Awake nor OnEnable; SetActive(true)
        // after wire runs them with the wired fields already in place.
        go.SetActive(false);
        T script = go.AddComponent<T>();
        if (wire != null) wire(script);
        go.SetActive(true);
        return script;
    }

    static T Part<T>(string name, Transform parent, params Type[] also) where T : Component
    {
        // Append puts T last, so the extra types are added before it; when T is RectTransform, the
        // object gets a RectTransform as its transform.
        GameObject go = new GameObject(name, also.Append(typeof(T)).ToArray());
        go.transform.SetParent(parent);
        return go.GetComponent<T>();
    }

    public static GameScene Build()
    {
        // Clears the scene, assets and clock, so a second Build, as in the tests, starts from
        // nothing.
        EngineHost.Reset();
        // The camera's projection reads this screen size.
        Screen.SetResolution(1280, 720, false);
        GameScene s = new GameScene();
        s.Cam = new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>();
        // The camera becomes the rig's child and its camTrans before the rig's Awake runs.
        Make<FreeLookCam>("FreeLookCameraRig", rig => { s.Cam.transform.SetParent(rig.transform); rig.camTrans = s.Cam.transform; });
        s.Enemy = new GameObject("Enemy") { tag = "AI" }.transform;
        s.Enemy.position = new Vector3(0, 0, 10);
        s.Checkpoint = new GameObject("Checkpoint").transform;
        s.Checkpoint.position = new Vector3(20, 0, -5);

        // The panel is made active first so its Awake runs, then hidden on the next line, so the
        // game starts unpaused.
        s.Pause = Make<UIPausePanel>("PausePanel", p => p.ID = 1);
        s.Pause.gameObject.SetActive(false);
        // The arrow template stays a root object outside the HUD, so only its copies count as
        // shown arrows.
        RectTransform arrow = new GameObject("CheckPointArrow", typeof(RectTransform)).GetComponent<RectTransform>();
        arrow.sizeDelta = new Vector2(40, 60);
        // The pool is already on the object inside wire, so it arrives with CheckPointArrow when
        // that is added.
        s.Arrows = Make<CheckPointArrow>("HUD", a => { a.ViewCam = s.Cam; a.GetComponent<MiniPullCheckArrow>().ArrowPrefab = arrow; });

        GameObject corners = new GameObject("Crosshair", typeof(RectTransform));
        // Four corners 20 units out from the crosshair's centre, one on each diagonal.
        foreach (Vector2 at in new[] { new Vector2(-20, 20), new Vector2(20, 20), new Vector2(-20, -20), new Vector2(20, -20) })
            Part<RectTransform>("Corner", corners.transform, typeof(Image)).anchoredPosition = at;
        s.Crosshair = Make<TargetCrosshair>("TargetCrosshair", c => c.ParentForTargets = corners);

        s.Completed = Make<UIMissionCompletedInfo>("MissionCompleted", p =>
        {
            // The children are made during wire, so the panel's fields are set before its Awake.
            p.RewardCoinsText = Part<Text>("Coins", p.transform);
            p.RewardCoinsImage = Part<Image>("CoinsIcon", p.transform);
            p.RewardAmmoText = Part<Text>("Ammo", p.transform);
            p.RewardAmmoImage = Part<Image>("AmmoIcon", p.transform);
        });
        s.Completed.gameObject.SetActive(false);
        s.Failed = Make<UIMissionFailedInfo>("MissionFailed", p => p.FailedText = Part<Text>("Reason", p.transform));
        s.Failed.gameObject.SetActive(false);
        // A mission prefab for Resources.Load under the path the Missions job uses; AddAsset takes
        // it out of the scene.
        EngineHost.AddAsset("Missions/Mission1", new GameObject("Mission1"));

        // One weapon object per kind, each a child named after its kind; Sniper gets none.
        s.Weapons = Make<PlWeapLst>("Player", w => w.PW = new[] { WeaponsKinds.Pistol, WeaponsKinds.Rifle, WeaponsKinds.Shotgun }
            .Select(kind => { PropertiesWeapon p = Part<PropertiesWeapon>(kind.ToString(), w.transform); p.Type = kind; return p; }).ToArray());

        s.Tutorial = Make<TutorialAnimations>("TutorialHand", t =>
        {
            t.Target = t.gameObject.AddComponent<Image>();
            // Three sprites for the swipe job to cycle through.
            t.ListSpriteSwipeImage = new[] { new Sprite { name = "A" }, new Sprite { name = "B" }, new Sprite { name = "C" } };
            t.Loop = true;
            t.SpeedBetweenAnim = 1f;
            t.SpeedPlayAnim = 0.5f;
            // The image starts at BeginColor, white.
            t.BeginColor = t.Target.color = new Color(1, 1, 1);
            t.EndColor = new Color(1, 0, 0);
        });
        // A 2 s clip; the Sounds job runs eight 0.25 s frames to reach that length.
        s.Audio = Make<TestAudio>("TestAudio", a => { a.Sound = new AudioClip { name = "shot", length = 2f }; a.Target = s.Enemy; });
        s.Lags = Make<Lags>("Lags");
        s.IOSBuild = Make<ScriptForIOSBuild>("ScriptForIOSBuild");
        Make<SpriteData>("SpriteData", d => d.Health = new Sprite { name = "health" });
        return s;
    }
}
