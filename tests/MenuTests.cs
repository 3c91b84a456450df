using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static playerScript.MoveState;

// Jobs 2, 3, 5, 6, 7 and 8: the menus, driven as the example drives them.
public class MenuTests
{
    const string OnExit = "ui_onExit, ui_ConfigButtons";

    public static string Line(string head) { return Game.Show().Split('\n').First(l => l.StartsWith(head)); }

    public static void Run(params string[] commands) { foreach (string c in commands) { Game.Do(c); } }

    static playerScript Jumper { get { return Game.Get<playerScript>(); } }

    static setupConfigManager Saved { get { return setupConfigManager.instance; } }

    static bool Shown(string name) { return Game.Find(name).activeInHierarchy; }

    static int Value(string dropdown) { return Game.Find(dropdown).GetComponent<Dropdown>().value; }

    // The jumper's state and the panels shown (all of them, or the first ones with "...").
    static void Is(playerScript.MoveState state, string panels)
    {
        Assert.Equal(state, Jumper.moveState);
        if (panels.EndsWith("...")) { Assert.StartsWith("panels: " + panels.TrimEnd('.'), Line("panels: ")); }
        else { Assert.Equal("panels: " + panels, Line("panels: ")); }
    }

    // Job 2.
    [Fact]
    public void SplashFirstThenTheOnExitMenuAndAReloadSkipsTheSplash()
    {
        Game.Start(false);
        Is(walk, "ui_splash");
        Run("click playerConfig.okSplash", "wait 0.1");
        Is(walk, OnExit);
        Run("click playerConfig.restartLevel", "wait 0.1");
        Is(walk, OnExit);
    }

    [Fact]
    public void ConfigButtonsHideOnceJumped()
    {
        Game.Start(false);
        Run("click playerConfig.okSplash", "wait 0.1", "hold Space", "wait 0.1", "release Space", "wait 0.5");
        Is(jumped, "ui_onExit");
    }

    // Job 3.
    [Fact]
    public void GearConfigPausesSwitchesTabsWritesTheManagerAndWalksAgain()
    {
        Game.Start(false);
        Run("click playerConfig.okSplash", "click playerConfig.setConfig", "wait 0.1");
        Is(paused, "ui_Config, ui_playerConfig, ui_playerConfig_setup, ...");
        Assert.StartsWith("camera setup ", Line("camera "));
        Run("click playerConfig.setPlayer", "select suitDropdown 1", "select helmetDropdown 2", "wait 0.1");
        Is(paused, "ui_Config, ui_playerConfig, ui_playerConfig_player, tornadoDDgo, jumpsuitDDgo, d3DDgo, sunglassesDDgo, tsunamiDDgo");
        Assert.Equal((1, 2), (Saved.suitConfiguration, Saved.helmetType));
        Run("click playerConfig.setRig", "select rigDropdown 1", "wait 0.1");
        Is(paused, "ui_Config, ui_playerConfig, ui_playerConfig_rig, fangDDgo, aadDDgo, reserveDDgo, ...");
        Assert.Equal((1, 1, true), (Saved.rigType, Saved.canopyType, Jumper.isSkydiveCanopy));
        Run("click playerConfig.closeConfig", "wait 0.1");
        Is(walk, OnExit);
        Assert.StartsWith("camera onExit ", Line("camera "));
    }

    // Suit 2 forces exit, rig and canopy to 0; rig 1 clamps the exit to 1 and brings canopy 1;
    // the rig decides the canopy, not the other way round.
    [Theory]
    [InlineData("rigDropdown 1|exitDropdown 4|suitDropdown 2", 0, 0, 0)]
    [InlineData("rigDropdown 1|exitDropdown 4", 1, 1, 1)]
    [InlineData("exitDropdown 4|canopyDropdown 1", 4, 0, 0)]
    public void RigCanopyExitAndSuitAreKeptConsistent(string selects, int exit, int rig, int canopy)
    {
        Game.Start(false);
        Run("click playerConfig.setConfig");
        foreach (string s in selects.Split('|')) { Run("select " + s, "wait 0.05"); }
        Run("wait 0.1");
        Assert.Equal((exit, rig, canopy), (Saved.pcConfiguration, Saved.rigType, Saved.canopyType));
        Assert.Equal((exit, rig, canopy), (Value("exitDropdown"), Value("rigDropdown"), Value("canopyDropdown")));
    }

    // Only the chosen item's sub-dropdown shows: eyewear 1 is the sky goggles, alti 0 has none.
    [Theory]
    [InlineData("eyewearDropdown 1", "skyDDgo", "sunglassesDDgo skiDDgo spitfireDDgo")]
    [InlineData("altiDropdown 2", "digitalDDgo", "analogDDgo")]
    [InlineData("altiDropdown 0", "", "analogDDgo digitalDDgo")]
    public void SubDropdownsFollowTheChoice(string select, string shown, string hidden)
    {
        Game.Start(false);
        Run("click playerConfig.setConfig", "select altiDropdown 1", "wait 0.05", "select " + select, "wait 0.05");
        Assert.All(shown.Split(' ', System.StringSplitOptions.RemoveEmptyEntries), n => Assert.True(Shown(n), n));
        Assert.All(hidden.Split(' '), n => Assert.False(Shown(n), n));
    }

    // Job 5.
    [Fact]
    public void ControlsShowTheSavedLayoutAndWalkingReadsIt()
    {
        Game.Start(false);
        Run("click playerConfig.okSplash", "wait 0.1", "click playerConfig.openControls", "wait 0.1");
        Is(paused, "ui_controls, ui_qwerty");
        Run("click playerConfig.azertyTab");
        Is(paused, "ui_controls, ui_azerty");
        Run("click playerConfig.okAzerty", "wait 0.1");
        Is(walk, OnExit);
        Vector3 start = Jumper.transform.position;
        Run("hold W A", "wait 0.3", "release W A");
        Assert.True((start - Jumper.transform.position).magnitude < 0.01f);
        Assert.Equal(180f, Jumper.transform.eulerAngles.y, 1);
        Run("hold Z Q", "wait 0.3", "release Z Q");
        Assert.True(Jumper.transform.position.z < start.z - 0.5f && Jumper.transform.eulerAngles.y < 170f);
        Run("click playerConfig.openControls");
        Is(paused, "ui_controls, ui_azerty");
        Run("click playerConfig.okQwerty", "wait 0.1");
        start = Jumper.transform.position;
        Run("hold W", "wait 0.3", "release W");
        Assert.True((start - Jumper.transform.position).magnitude > 0.5f);
    }

    // Job 6.
    [Fact]
    public void QualityPausesSetsTheFarClipAndHidesTheTrees()
    {
        Game.Start(false);
        Run("click playerConfig.okSplash", "wait 0.6", "click playerConfig.openQuality", "wait 0.1");
        Is(paused, "ui_quality");
        Assert.True(Shown("trees"));
        Run("select drawDistDropdown 1", "select treeCountDropdown 1", "wait 0.1");
        Assert.EndsWith(" far clip 2000", Line("camera "));
        Assert.False(Shown("trees"));
        Run("click playerConfig.okQuality", "wait 0.1");
        Is(walk, OnExit);
    }

    // The race gates show only with gates on (0) and the wingsuit (suit 2).
    [Theory]
    [InlineData(0, 0, 0, 3000, false)]
    [InlineData(2, 0, 2, 1000, true)]
    [InlineData(1, 1, 2, 2000, false)]
    public void DrawDistanceAndGateChoices(int drawDist, int wsGates, int suit, int farClip, bool gates)
    {
        Game.Start(false);
        Run("click playerConfig.openQuality", "select drawDistDropdown " + drawDist, "select wsGatesDropdown " + wsGates, "select suitDropdown " + suit, "wait 0.1");
        Assert.EndsWith(" far clip " + farClip, Line("camera "));
        Assert.Equal(gates, Shown("wsGatesObj"));
    }

    // Job 7.
    [Fact]
    public void ExitsMenuSavesNamesAndGoesToSlots()
    {
        Game.Start(false);
        Run("click playerConfig.okSplash", "wait 0.1", "hold D W", "wait 0.3", "release D W", "wait 0.1", "click playerConfig.setWaypoint", "wait 0.1");
        Is(paused, "ui_waypoint, loadLocation");
        Vector3 pose = Jumper.transform.position;
        float heading = Jumper.transform.eulerAngles.y;
        Run("click waypointScript.saveLocationBtn");
        Is(paused, "ui_waypoint, saveLocation");
        Run("click waypointScript.setLocation3");
        Is(paused, "ui_waypoint, nameLocation");
        Run("type inputText My Ledge", "click waypointScript.nameExit", "wait 0.1");
        Is(paused, "ui_waypoint, loadLocation");
        Assert.Contains("L3Text \"My Ledge\"; ", Line("texts: "));
        Run("click waypointScript.goToLocation5", "wait 0.4");
        Assert.Equal(Scene.exits[4].position, Jumper.transform.position);
        Is(paused, OnExit);
        Run("wait 0.2");
        Is(walk, OnExit);
        Run("click playerConfig.setWaypoint", "click waypointScript.goToLocation3", "wait 0.6");
        Assert.Equal((pose, heading), (Jumper.transform.position, Jumper.transform.eulerAngles.y));
        Run("click playerConfig.setWaypoint", "click playerConfig.closeWaypoint", "wait 0.1");
        Is(walk, OnExit);
    }

    // Job 8: the laser, 2.5 m ahead, looks past the pad's edge down to the terrain at y 0.
    [Fact]
    public void LookOverEdgePausesShowsTheLaserHeightAndReturns()
    {
        Game.Start(false);
        Run("click playerConfig.okSplash", "wait 0.1", "click playerConfig.lookOverEdge", "wait 0.1");
        Is(paused, "ui_laser");
        Assert.StartsWith("camera lookOverEdge ", Line("camera "));
        Assert.Contains("altiLaser \"6485ft\"", Line("texts: "));
        Run("click playerConfig.lookOverEdge", "wait 0.1");
        Is(walk, OnExit);
        Assert.StartsWith("camera onExit ", Line("camera "));
    }
}
