/*
 * Tests Level01's scripts against the stub engine by pressing GuiManager's buttons, triggering
 * bars and running timed frames, then checking objects, static values and saved settings. The
 * constructor gives each test a fresh run, so no test depends on another's state. Durations come
 * from StaticValue's defaults. Time.time moves on only while timeScale is not 0, and the pause
 * test relies on this.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts and the engine keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Level01Tests
{
    readonly Level01 scene;
    readonly GuiManager gui;
    readonly UIControl ui;
    readonly GamePlayController gpc;
    readonly GameObject player;

    // Each test starts a new run: the engine's state and the game's static state anew, Level01 built and
    // its first frame run, as the example does.
    public Level01Tests()
    {
        Engine.Reset();
        // Invoking the type initializer runs the static field initializers again, which resets the
        // counts, flags and durations left over from an earlier test.
        typeof(StaticValue).TypeInitializer.Invoke(null, null);
        // Puts isDoubleSpeed back to 1 for the same reason.
        typeof(playerBIKEControl).TypeInitializer.Invoke(null, null);
        scene = Level01.Build();
        // The first frame gives the shown scripts their Awake and Start, so SoundController.Static
        // and the like are set before a test runs.
        Engine.Frame(Level01.FrameTime);
        gui = Object.FindObjectOfType<GuiManager>();
        ui = Object.FindObjectOfType<UIControl>();
        gpc = Object.FindObjectOfType<GamePlayController>();
        player = GameObject.FindGameObjectWithTag("Player");
    }

    /// <summary>
    /// The transform of the bar object whose script has that class name; its pov child is the fill.
    /// </summary>
    Transform Bar(string barClass) => scene.Bar(barClass).transform;

    [Fact]
    public void BackgroundFitsTheViewAndRefitsWhileTimeIsStopped()
    {
        AutoStretchSprite background = Object.FindObjectOfType<AutoStretchSprite>();
        // A 4.8 x 6.4 sprite in a view 17.78 wide and 10 high.
        Assert.Equal(3.7037f, background.transform.localScale.x, 0.001f);
        // 10 / 6.4 gives 1.5625, and 17.78 / 4.8 gives 3.7037.
        Assert.Equal(1.5625f, background.transform.localScale.y, 0.001f);
        background.KeepAspectRatio = true;
        Engine.Frame(Level01.FrameTime);
        Assert.Equal(3.7037f, background.transform.localScale.x, 0.001f);
        // Kept to its shape in a wide view, the sprite takes the width's larger stretch on both
        // axes.
        Assert.Equal(3.7037f, background.transform.localScale.y, 0.001f);

        background.KeepAspectRatio = false;
        // Pausing first checks that the refit still happens while time is stopped.
        gui.PauseGameButton();
        Screen.width = 1080;
        Screen.height = 1920;
        Engine.Frame(Level01.FrameTime);
        // The tall view is 10 x 1080 / 1920 = 5.625 wide, and 5.625 / 4.8 gives 1.1719.
        Assert.Equal(1.1719f, background.transform.localScale.x, 0.001f);
        Assert.Equal(1.5625f, background.transform.localScale.y, 0.001f);
        // Kept to its shape, a tall view takes the height's stretch on both axes.
        background.KeepAspectRatio = true;
        Engine.Frame(Level01.FrameTime);
        Assert.Equal(1.5625f, background.transform.localScale.x, 0.001f);
        Assert.Equal(1.5625f, background.transform.localScale.y, 0.001f);
    }

    [Fact]
    public void PauseStopsTimeAndBarsUntilResumed()
    {
        scene.Trigger("MagnetPBControl");
        scene.Wait(2);
        gui.PauseGameButton();
        Engine.Frame(Level01.FrameTime);
        float width = Bar("MagnetPBControl").FindChild("pov").localScale.x;
        scene.Wait(3);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(width, Bar("MagnetPBControl").FindChild("pov").localScale.x);
        Assert.True(ui.pauseMenu.activeSelf && StaticValue.isGamePause);
        Assert.False(ui.distanceInGameContainer.activeSelf || ui.coinIngameCointainer.activeSelf || ui.pauseButton.activeSelf);

        gui.PauseResumeButton();
        scene.Wait(2);
        Assert.Equal(1, Time.timeScale);
        // About 4 of the magnet's 8 seconds have passed, 2 before the pause and 2 after it, so the
        // fill is near half width.
        Assert.InRange(Bar("MagnetPBControl").FindChild("pov").localScale.x, 0.49f, 0.51f);
        Assert.False(ui.pauseMenu.activeSelf || StaticValue.isGamePause);
        Assert.True(ui.distanceInGameContainer.activeSelf && ui.coinIngameCointainer.activeSelf && ui.pauseButton.activeSelf);
    }

    [Theory]
    [InlineData("PauseRestartButton", "Level01")]
    [InlineData("PauseMainMenuButton", "MainMenu")]
    public void PauseMenuLeavesWithTimeRunning(string button, string level)
    {
        gui.PauseGameButton();
        typeof(GuiManager).GetMethod(button).Invoke(gui, null);
        // Leaving from the pause menu must set time running again, since timeScale is static and
        // would stay at 0 in the loaded level.
        Assert.Equal(1, Time.timeScale);
        Assert.False(StaticValue.isGamePause);
        Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void GameOverButtonsLoadTheirLevels()
    {
        gui.PlayAgainButton();
        Assert.Equal("Level01", Application.loadedLevelName);
        gui.MainMenuButton();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void ReviveNeedsFiveThousandCoins()
    {
        GameObject reviveBar = gpc.reviveTimerUI.transform.FindChild("reviveBar").gameObject;
        // One coin short of 5000: the revive screen stays, the countdown script stays and the bike
        // stays at z 300.
        StaticValue.totalCoins = 4999;
        gui.ReviveButton();
        Assert.True(gpc.reviveScreen.activeSelf && gpc.reviveTimerUI.activeSelf && gpc.reviveButton.activeSelf);
        Assert.NotNull(reviveBar.GetComponent<reviveUiTimer>());
        Assert.Equal(300, player.transform.position.z);

        StaticValue.totalCoins = 5000;
        // At 5000 the screen, countdown and button hide, the countdown script is removed and the
        // bike moves to the revive position's z of 250.
        gui.ReviveButton();
        Assert.False(gpc.reviveScreen.activeSelf || gpc.reviveTimerUI.activeSelf || gpc.reviveButton.activeSelf);
        Assert.Null(reviveBar.GetComponent<reviveUiTimer>());
        Assert.Equal(250, player.transform.position.z);
    }

    /// <summary>
    /// Checks together every effect a boost turns on: its bar, speed 1.8, the nitro and shield
    /// flags, a trigger collider and the shield effect.
    /// </summary>
    void AssertBoost(bool on)
    {
        Assert.Equal(on, ui.BoostProgressBar.activeSelf);
        Assert.Equal(on ? 1.8f : 1f, playerBIKEControl.isDoubleSpeed);
        Assert.Equal(on, StaticValue.isNosActive && StaticValue.isShieldActive);
        Assert.Equal(on, player.GetComponent<BoxCollider>().isTrigger);
        Assert.Equal(on, player.GetComponent<playerBIKEControl>().shieldEffect.activeSelf);
    }

    [Fact]
    public void BoostRunsTenSeconds()
    {
        StaticValue.boostCount = 3;
        gui.BoostButton();
        // The count goes down from 3 and is saved.
        Assert.Equal(2, PlayerPrefs.GetInt("BoostCount"));
        Assert.False(gpc.boostButton.activeSelf || gpc.megaBoostButton.activeSelf);
        Assert.True(SoundController.Static.powerPickUpSound.isPlaying);
        // The effects are cloned as children of the player at (0, 0, 300): the pick-up effects 2.5
        // above it, and the nitro effect 3 above it and 10 lower in z.
        Assert.Equal(new Vector3(0, 2.5f, 300), player.transform.FindChild("pickUpNosEff(Clone)").position);
        Assert.Equal(new Vector3(0, 3, 290), player.transform.FindChild("nosEffect(Clone)").position);
        Assert.Equal(new Vector3(0, 2.5f, 300), player.transform.FindChild("pickUpShieldEff(Clone)").position);
        scene.Wait(5);
        // Halfway through the 10-second boost, the fill is near half width.
        Assert.InRange(Bar("BoostPBControl").FindChild("pov").localScale.x, 0.49f, 0.51f);
        AssertBoost(true);
        // 5.1 more seconds take the boost past its 10 seconds.
        scene.Wait(5.1f);
        AssertBoost(false);
    }

    [Fact]
    public void BoostIsSilentWithSoundOff()
    {
        StaticValue.boostCount = 1;
        // A sound setting of 1 turns the pick-up sound off.
        PlayerPrefs.SetInt("sound", 1);
        gui.BoostButton();
        Assert.False(SoundController.Static.powerPickUpSound.isPlaying);
    }

    [Fact]
    public void MegaBoostRunsFifteenSeconds()
    {
        StaticValue.megaBoostCount = 2;
        gui.MegaBoostButton();
        Assert.Equal(1, PlayerPrefs.GetInt("MegaBoostCount"));
        Assert.False(gpc.boostButton.activeSelf || gpc.megaBoostButton.activeSelf);
        // Still on just before 15 seconds, and off 0.1 seconds after.
        scene.Wait(14.9f);
        AssertBoost(true);
        scene.Wait(0.2f);
        AssertBoost(false);
    }

    [Fact]
    public void BarsStackThenEndTheirPowerUps()
    {
        // As the pick-ups leave them.
        StaticValue.isMagnetActive = StaticValue.isMultiplier2xActive = StaticValue.isNosActive = StaticValue.isShieldActive = true;
        playerBIKEControl.isDoubleSpeed = 1.8f;
        BoxCollider collider = player.GetComponent<BoxCollider>();
        collider.isTrigger = true;
        GameObject shieldEffect = player.GetComponent<playerBIKEControl>().shieldEffect;
        shieldEffect.SetActive(true);
        // They last 4, 8, 12 and 20 seconds.
        string[] bars = { "NosPBControl", "MagnetPBControl", "ShieldPBControl", "Multiplier2xPBControl" };
        foreach (string bar in bars) scene.Trigger(bar);
        // Each bar is placed 3 units above the one before it, in the order they were triggered.
        Assert.Equal(new[] { 0f, 3, 6, 9 }, bars.Select(bar => Bar(bar).localPosition.y));
        Assert.Equal(4, StaticValue.pbPlacementIndex);

        // The nitro bar, at 4 seconds, ends first; the others follow at 8, 12 and 20 seconds, and
        // each Wait takes the run just past the next end.
        scene.Wait(4.1f);
        Assert.False(Bar("NosPBControl").gameObject.activeSelf || StaticValue.isNosActive);
        Assert.Equal(1, playerBIKEControl.isDoubleSpeed);
        Assert.True(Bar("MagnetPBControl").gameObject.activeSelf && StaticValue.isMagnetActive);
        scene.Wait(4);
        Assert.False(Bar("MagnetPBControl").gameObject.activeSelf || StaticValue.isMagnetActive);
        // The shield's effects outlast the magnet because the shield runs 12 seconds.
        Assert.True(collider.isTrigger && shieldEffect.activeSelf && StaticValue.isShieldActive);
        scene.Wait(4);
        Assert.False(Bar("ShieldPBControl").gameObject.activeSelf || StaticValue.isShieldActive);
        Assert.False(collider.isTrigger || shieldEffect.activeSelf);
        Assert.True(Bar("Multiplier2xPBControl").gameObject.activeSelf && StaticValue.isMultiplier2xActive);
        scene.Wait(8);
        Assert.False(Bar("Multiplier2xPBControl").gameObject.activeSelf || StaticValue.isMultiplier2xActive);
        // With every bar ended, the stacking index is back to 0.
        Assert.Equal(0, StaticValue.pbPlacementIndex);
    }

    [Fact]
    public void StoreBackButtonHidesTheStore()
    {
        gui.GameStoreBackButton();
        Assert.False(ui.StoreScreen.activeSelf);
    }

    [Fact]
    public void TutorialGoesFromTiltToTapThenStartsTheGame()
    {
        tutControl tut = Object.FindObjectOfType<tutControl>();
        Assert.True(tut.tiltScreen.activeSelf);
        Assert.False(tut.tapScreen.activeSelf);
        // The tilt step hands over to the tap step.
        gui.tiltButton();
        Assert.False(tut.tiltScreen.activeSelf);
        Assert.True(tut.tapScreen.activeSelf);

        // The tutorial is played with time stopped.
        Time.timeScale = 0;
        StaticValue.isTutActive = true;
        // Tapping ends the tutorial: it hides, is saved as seen with tutIndex 1, shows the top bar
        // and sets time running again.
        gui.tapButton();
        Assert.False(tut.tapScreen.activeSelf || gpc.tutScreen.activeSelf || StaticValue.isTutActive);
        Assert.Equal(1, PlayerPrefs.GetInt("tutIndex"));
        Assert.True(gpc.topBarObj.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}
