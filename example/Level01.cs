/*
 * Builds the Level01 hierarchy in code and runs its frames. Make creates and registers each
 * object, so the order of creation is the order in which the engine calls scripts each frame.
 * Bar<T> also records each bar's script in bars. After Build, callers run a first frame, then use
 * Trigger to start a bar by its class name and Wait to run frames for a span of seconds.
 */
using System.Collections.Generic;
using UnityEngine;

// The scene Level01, built in code as the editor's scene file holds it, and the engine's part of a run.
public class Level01
{
    /// <summary>
    /// Seconds per frame: Wait(5) runs 250 frames, and each frame moves Time.time on by 0.02 times
    /// Time.timeScale.
    /// </summary>
    public const float FrameTime = 0.02f;
    readonly List<MonoBehaviour> bars = new List<MonoBehaviour>();

    public static Level01 Build()
    {
        Level01 scene = new Level01();
        // A 1920 x 1080 screen with the camera's orthographic size 5 gives a view 10 high and
        // 17.78 wide, the sizes the background test expects.
        Screen.width = 1920;
        Screen.height = 1080;
        GameObject camera = Make("Main Camera", null);
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 5;

        GameObject background = Make("Background", null);
        background.AddComponent<SpriteRenderer>().sprite = new Sprite(4.8f, 6.4f);
        background.AddComponent<AutoStretchSprite>().KeepAspectRatio = false;

        GameObject player = Make("playerBike", null);
        player.tag = "Player";
        player.transform.position = new Vector3(0, 0, 300);
        player.AddComponent<BoxCollider>();
        player.AddComponent<playerBIKEControl>().shieldEffect = Make("shieldEffect", player.transform, false);

        Transform hud = Make("HUD", null).transform;
        UIControl ui = Make("UIControl", null).AddComponent<UIControl>();
        ui.distanceInGameContainer = Make("distanceInGameContainer", hud);
        ui.coinIngameCointainer = Make("coinIngameCointainer", hud);
        ui.pauseButton = Make("pauseButton", hud);
        ui.pauseMenu = Make("pauseMenu", hud, false);
        ui.StoreScreen = Make("StoreScreen", hud);
        // Only the boost bar's object is kept on UIControl; the other bars are reached through
        // bars by their class name.
        ui.BoostProgressBar = scene.Bar<BoostPBControl>("BoostProgressBar", hud);
        scene.Bar<MagnetPBControl>("MagnetProgressBar", hud);
        scene.Bar<Multiplier2xPBControl>("Multiplier2xProgressBar", hud);
        scene.Bar<NosPBControl>("NosProgressBar", hud);
        scene.Bar<ShieldPBControl>("ShieldProgressBar", hud);

        GamePlayController gpc = Make("GamePlayController", null).AddComponent<GamePlayController>();
        gpc.boostButton = Make("boostButton", hud);
        gpc.megaBoostButton = Make("megaBoostButton", hud);
        gpc.topBarObj = Make("topBar", hud, false);
        // Prefabs are assets, not in play.
        gpc.pickUpNosEff = Make("pickUpNosEff", null, false);
        gpc.nosEffect = Make("nosEffect", null, false);
        gpc.pickUpShieldEff = Make("pickUpShieldEff", null, false);
        gpc.reviveScreen = Make("reviveScreen", hud);
        gpc.reviveTimerUI = Make("reviveTimerUI", hud);
        Make("reviveBar", gpc.reviveTimerUI.transform).AddComponent<reviveUiTimer>();
        gpc.reviveButton = Make("reviveButton", hud);
        gpc.playerRevivePosition = new Vector3(0, 0, 250);
        gpc.tutScreen = Make("tutScreen", hud);
        tutControl tut = gpc.tutScreen.AddComponent<tutControl>();
        tut.tiltScreen = Make("tiltScreen", gpc.tutScreen.transform);
        tut.tapScreen = Make("tapScreen", gpc.tutScreen.transform);

        SoundController sound = Make("SoundController", null).AddComponent<SoundController>();
        sound.powerPickUpSound = Make("powerPickUpSound", sound.transform).AddComponent<AudioSource>();
        Make("GuiManager", null).AddComponent<GuiManager>();
        return scene;
    }

    static GameObject Make(string name, Transform parent, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.transform.parent = parent;
        // The engine gives a hidden object's scripts no Awake, Start or Update until it and all
        // its parents are shown.
        made.SetActive(active);
        return made;
    }

    // A hidden progress bar with its fill, pov.
    GameObject Bar<T>(string name, Transform hud) where T : MonoBehaviour, new()
    {
        GameObject bar = Make(name, hud, false);
        T control = bar.AddComponent<T>();
        // T must have a public field named pov, or GetField gives null and SetValue throws.
        typeof(T).GetField("pov").SetValue(control, Make("pov", bar.transform).transform);
        bars.Add(control);
        return bar;
    }

    public MonoBehaviour Bar(string barClass)
    {
        // Matches the class's simple name and gives the first bar added with it; null when none
        // matches.
        return bars.Find(control => control.GetType().Name == barClass);
    }

    // Shows the bar and sets isActive, as the game's pick-up does, then runs a frame. False when no bar has
    // that class's name.
    public bool Trigger(string barClass)
    {
        MonoBehaviour bar = Bar(barClass);
        if (bar == null) return false;
        bar.gameObject.SetActive(true);
        bar.GetType().GetField("isActive").SetValue(bar, true);
        // A bar shown for the first time gets its Awake, OnEnable and Start in this frame, then
        // its Update.
        Engine.Frame(FrameTime);
        return true;
    }

    public void Wait(float seconds)
    {
        // Rounds to whole frames: 4.1 seconds gives 205 frames, and 0.01 gives 0.5, which
        // Math.Round takes to the even 0; zero or negative seconds run no frame.
        for (int frame = 0; frame < System.Math.Round(seconds / FrameTime); frame++) Engine.Frame(FrameTime);
    }
}
