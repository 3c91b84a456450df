/*
 * Drives scene "Test" through Game.Do script lines (click, select, type, hold, release, wait) and
 * checks the text from Game.Show, the jumper's playerScript and the setupConfigManager singleton.
 * Begin starts the game and dismisses the splash, so most tests start on the exit. Line picks the
 * first Show line with a given start, and Panels turns the panels line into a list compared in
 * order. Waits let frame updates apply a choice before it is checked.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static playerScript;

// Starting the game: the menus, the gear, walking, the camera on the exit and the rig on the back,
// settings kept across a restart, run through scene "Test" as the example runs it.
public class MenuTests
{
    /// <summary>
    /// The panel list expected whenever the jumper is back on the exit with no menu open.
    /// </summary>
    static readonly string[] OnExit = { "ui_onExit", "ui_ConfigButtons" };
    static void Do(params string[] lines) { foreach (string l in lines) { Game.Do(l); } }
    /// <summary>
    /// First throws when no line has the start, so a missing line fails the test instead of
    /// yielding nothing.
    /// </summary>
    static string Line(string start) { return Game.Show().Split('\n').First(l => l.StartsWith(start)); }
    /// <summary>
    /// Substring(8) skips the "panels: " prefix, and RemoveEmptyEntries turns an empty list into an
    /// empty array.
    /// </summary>
    static string[] Panels() { return Line("panels: ").Substring(8).Split(", ", StringSplitOptions.RemoveEmptyEntries); }
    static bool Shown(string name) { return Game.Find(name).activeInHierarchy; }
    static playerScript Jumper() { return Game.Get<playerScript>(); }
    static setupConfigManager Manager() { return setupConfigManager.instance; }
    static void State(MoveState s) { Assert.Equal(s, Jumper().moveState); }
    /// <summary>
    /// Game.Start(false) opens on the splash, as the first test shows, so okSplash has to be
    /// clicked to reach the exit.
    /// </summary>
    static void Begin() { Game.Start(false); Do("click playerConfig.okSplash"); }

    [Fact]
    public void SplashOnlyOnAFirstStart()
    {
        Game.Start(false);
        Assert.Equal(new[] { "ui_splash" }, Panels());
        Do("click playerConfig.okSplash", "wait 0.1");
        Assert.Equal(OnExit, Panels());
        // A restart keeps the splash dismissed, so the exit panels come straight back.
        Do("click playerConfig.restartLevel", "wait 0.1");
        Assert.Equal(OnExit, Panels());
    }

    [Fact]
    public void ConfigPausesSwitchesTabsAndWalksOnClose()
    {
        Begin();
        // Opening the config pauses the jumper, and the open tab is the third panel listed.
        Do("click playerConfig.setConfig", "wait 0.1");
        State(MoveState.paused);
        Assert.Equal("ui_playerConfig_setup", Panels()[2]);
        Do("click playerConfig.setPlayer", "select suitDropdown 1", "wait 0.1");
        Assert.Equal("ui_playerConfig_player", Panels()[2]);
        // The suit choice reaches the manager at once and shows the jumpsuit sub-dropdown.
        Assert.Equal(1, Manager().suitConfiguration);
        Assert.True(Shown("jumpsuitDDgo"));
        Do("click playerConfig.setRig");
        Assert.Equal("ui_playerConfig_rig", Panels()[2]);
        Do("click playerConfig.closeConfig", "wait 0.1");
        State(MoveState.walk);
        Assert.Equal(OnExit, Panels());
    }

    // playerConfig.Update: suit 2 forces exit, rig and canopy to 0; rig 1 clamps the exit to 1 and
    // takes canopy 1 (the sky canopy); the canopy follows the rig, never the other way round.
    [Theory]
    [InlineData(2, "rigDropdown", 3, 0, 0, 0)]
    [InlineData(0, "rigDropdown", 4, 1, 1, 1)]
    [InlineData(0, "canopyDropdown", 4, 0, 0, 4)]
    public void RigCanopyExitAndSuitAgree(int suit, string gear, int exit, int rig, int canopy, int pc)
    {
        // Rows read (suit, gear picked, exit, expected rig, canopy, pc). Row two: rig 1 clamps
        // exit 4 to 1 and brings canopy 1; row three: canopy 1 alone falls back to 0 because the
        // rig stays 0, and exit 4 is kept.
        Begin();
        Do("click playerConfig.setConfig", "select suitDropdown " + suit, "select " + gear + " 1", "select exitDropdown " + exit, "wait 0.1");
        Assert.Equal((rig, canopy, pc), (Manager().rigType, Manager().canopyType, Manager().pcConfiguration));
        // isSkydiveCanopy must be true exactly when the canopy is 1.
        Assert.Equal(canopy == 1, Jumper().isSkydiveCanopy);
    }

    [Theory]
    [InlineData("suitDropdown 2", "wingsuitDDgo", "clothingDDgo")]
    [InlineData("helmetDropdown 3", "dieselDDGo", "notecDDgo")]
    [InlineData("eyewearDropdown 1", "skyDDgo", "sunglassesDDgo spitfireDDgo")]
    [InlineData("altiDropdown 0", "", "analogDDgo digitalDDgo")]
    [InlineData("altiDropdown 2", "digitalDDgo", "analogDDgo")]
    [InlineData("rigDropdown 1", "fangDDgo aadDDgo reserveDDgo compNemDDgo", "tornadoDDgo tsunamiDDgo")]
    public void EachChoiceShowsItsSubDropdowns(string choice, string shown, string hidden)
    {
        Begin();
        // altiDropdown is set to 1 first, so the altiDropdown 0 row is a real change whose
        // sub-dropdowns must then hide.
        Do("click playerConfig.setConfig", "select altiDropdown 1", "wait 0.1", "select " + choice, "wait 0.1");
        // The altiDropdown 0 row lists nothing shown; RemoveEmptyEntries keeps that row from
        // looking up an unnamed object.
        foreach (string n in shown.Split(' ', StringSplitOptions.RemoveEmptyEntries)) { Assert.True(Shown(n), n); }
        foreach (string n in hidden.Split(' ')) { Assert.False(Shown(n), n); }
    }

    [Fact]
    public void ChosenGearIsShown()
    {
        Begin();
        Do("click playerConfig.setConfig", "select suitDropdown 1", "select jumpsuitDropdown 4", "select helmetDropdown 2", "select d3Dropdown 5",
            "select eyewearDropdown 3", "select spitfireDropdown 2", "select cameraDropdown 2", "select rigDropdown 1", "select fangDropdown 6",
            "select vulcanCompNemDropdown 3", "wait 0.2", "click playerConfig.closeConfig", "wait 1");
        string gear = Line("gear: ");
        // The regex needs these names in this order, with anything allowed between rShoe and the
        // helmet.
        Assert.Matches(@"jumperSlick \[sniper_greenblack, fangTex_rasta\], rShoe.*"
            + @"hel_d3_orange, actionCam, spitfireMaster, spitfire_midas, fangMaster, fang \[fangTex_rasta\]", gear);
        // None of the gear left unchosen may stay in the gear line.
        foreach (string g in new[] { "jumperWS", "hel_notec", "sunnies", "tornado" }) { Assert.DoesNotContain(g, gear); }
    }

    [Fact]
    public void ControlsSaveTheLayoutAndAzertyWalksWithZ()
    {
        Begin();
        Do("click playerConfig.openControls", "wait 0.1");
        State(MoveState.paused);
        Assert.Equal(new[] { "ui_controls", "ui_qwerty" }, Panels());
        Do("click playerConfig.azertyTab");
        Assert.Equal(new[] { "ui_controls", "ui_azerty" }, Panels());
        // With azerty chosen, a 0.2 s hold of Z must move the jumper 0.3 to 1 units toward -z, the
        // forward direction the W and S tests also show.
        Do("click playerConfig.okAzerty", "wait 0.1");
        Assert.Equal(OnExit, Panels());
        float z = Jumper().transform.position.z;
        Do("hold Z", "wait 0.2", "release Z");
        Assert.InRange(z - Jumper().transform.position.z, 0.3f, 1f);
        // Reopening the controls shows the azerty tab, so the chosen layout is kept.
        Do("click playerConfig.openControls");
        Assert.Equal(new[] { "ui_controls", "ui_azerty" }, Panels());
    }

    // Freefall reads Horizontal (a/d) with qwerty and azHorizontal (q/d) with azerty.
    [Theory]
    [InlineData("okQwerty", "A", true)]
    [InlineData("okAzerty", "Q", true)]
    [InlineData("okAzerty", "A", false)]
    public void FreefallReadsTheChosenLayout(string layout, string key, bool slips)
    {
        Begin();
        // Space held and released jumps, and after two seconds the jumper is in freefall.
        Do("click playerConfig." + layout, "wait 0.1", "hold Space", "wait 0.1", "release Space", "wait 2");
        State(MoveState.freefall);
        float x = Jumper().transform.position.x;
        Do("hold " + key, "wait 1");
        // A key that is read drifts the jumper more than 0.5 along x in one second; A under azerty
        // must not.
        Assert.Equal(slips, Math.Abs(Jumper().transform.position.x - x) > 0.5f);
    }

    [Fact]
    public void QualitySetsFarClipAndTrees()
    {
        Begin();
        // drawDist 2 gives far clip 1000 and treeCount 1 hides the trees, both applied while the
        // quality panel is still open.
        Do("click playerConfig.openQuality", "select drawDistDropdown 2", "select treeCountDropdown 1", "wait 0.1");
        Assert.Equal(new[] { "ui_quality" }, Panels());
        State(MoveState.paused);
        Assert.EndsWith("far clip 1000", Line("camera"));
        Assert.Equal("scenery: trees hidden, race gates hidden", Line("scenery"));
        Do("click playerConfig.okQuality", "wait 0.1");
        State(MoveState.walk);
        Assert.Equal(OnExit, Panels());
    }

    // Gates show only with gates on and the wingsuit.
    [Theory]
    [InlineData(0, 0, false)]
    [InlineData(0, 2, true)]
    [InlineData(1, 2, false)]
    public void GatesShowOnlyForTheWingsuitWithGatesOn(int gates, int suit, bool shown)
    {
        Begin();
        // Only gates 0 with suit 2 shows them; row three has the wingsuit but gates 1.
        Do("click playerConfig.openQuality", "select wsGatesDropdown " + gates, "select suitDropdown " + suit, "wait 0.1");
        Assert.Equal(shown, Shown("wsGatesObj"));
    }

    [Fact]
    public void ExitSavedNamedAndGoneTo()
    {
        Begin();
        // Walking back first moves the jumper off its start, so the saved spot is not where it
        // began.
        Do("hold S", "wait 0.5", "release S", "wait 0.1", "click playerConfig.setWaypoint", "click waypointScript.saveLocationBtn");
        Vector3 spot = Jumper().transform.position;
        Assert.Equal(new[] { "ui_waypoint", "saveLocation" }, Panels());
        // Picking slot 3 and naming it turns the panel to loadLocation and writes the name to
        // L3Text.
        Do("click waypointScript.setLocation3", "type inputText Back Yard", "click waypointScript.nameExit", "wait 0.1");
        Assert.Equal(new[] { "ui_waypoint", "loadLocation" }, Panels());
        Assert.Contains("L3Text \"Back Yard\"", Line("texts"));
        // Walking again moves the jumper away, so going to slot 3 has to bring it back.
        Do("click playerConfig.closeWaypoint", "wait 0.1", "hold S", "wait 0.3", "release S");
        Assert.Equal(OnExit, Panels());
        Do("click playerConfig.setWaypoint", "click waypointScript.goToLocation3", "wait 0.1");
        State(MoveState.paused);
        // Positions are compared as printed by Vector3.ToString, so only that rounding must match;
        // the jumper stays paused after the jump and walks again within 0.5 s.
        Assert.Equal(spot.ToString(), Jumper().transform.position.ToString());
        Do("wait 0.5");
        State(MoveState.walk);
    }

    [Fact]
    public void ANameGoesToTheSlotSavedLast()
    {
        Begin();
        // Naming before any slot is picked names none, but the typed text stays and goes to slot 5
        // once that slot is set.
        Do("click playerConfig.setWaypoint", "type inputText Nowhere", "click waypointScript.nameExit", "wait 0.1");
        Assert.DoesNotMatch("L\\d+Text \"Nowhere", Line("texts"));
        Do("click waypointScript.setLocation5", "click waypointScript.nameExit", "wait 0.1");
        Assert.Contains("L5Text \"Nowhere\"", Line("texts"));
    }

    [Fact]
    public void LookOverEdgeShowsLaserHeight()
    {
        Begin();
        Do("click playerConfig.lookOverEdge", "wait 0.1");
        State(MoveState.paused);
        Assert.Equal(new[] { "ui_laser" }, Panels());
        // The laser text appears while looking over the edge and is gone after the second click.
        Assert.Contains("altiLaser \"6485ft\"", Line("texts"));
        Do("click playerConfig.lookOverEdge", "wait 0.1");
        State(MoveState.walk);
        Assert.Equal(OnExit, Panels());
        Assert.DoesNotContain("altiLaser", Line("texts"));
    }

    [Fact]
    public void WalkTurnAndSaveTheStillPosition()
    {
        Begin();
        Vector3 start = Jumper().transform.position;
        // While S is held, the manager still has the start position; the position is saved only
        // once the jumper stands still.
        Do("hold S", "wait 1");
        Assert.Equal(start, Manager().lastPlayerPosition);
        Do("release S", "wait 0.1");
        Vector3 back = Jumper().transform.position;
        // One second of S moves the jumper about 3 units toward +z.
        Assert.InRange(back.z - start.z, 2.5f, 3.5f);
        Assert.Equal(back, Manager().lastPlayerPosition);
        Do("hold D", "wait 1", "release D", "wait 0.1");
        // One second of D turns the yaw to between 240 and 280 degrees, and the saved rotation
        // matches it.
        Assert.InRange(Jumper().transform.eulerAngles.y, 240f, 280f);
        Assert.Equal(Jumper().transform.rotation, Manager().lastPlayerRotation);
    }

    // LeftShift runs forward, except in the wingsuit.
    [Theory]
    [InlineData(0, 0.5f, 1.5f)]
    [InlineData(2, 0.05f, 0.3f)]
    public void ShiftRunsExceptInTheWingsuit(int suit, float min, float max)
    {
        Begin();
        Do("select suitDropdown " + suit, "wait 0.1");
        float z = Jumper().transform.position.z;
        // In a 0.1 s hold of W with LeftShift, suit 0 runs 0.5 to 1.5 units, but the wingsuit
        // moves only 0.05 to 0.3.
        Do("hold W LeftShift", "wait 0.1", "release W LeftShift");
        Assert.InRange(z - Jumper().transform.position.z, min, max);
    }

    // Camera framing in the jumper's own frame (x right, z ahead), settled.
    [Theory]
    [InlineData("wait 0", "onExit", 0f, 1f, -3f)]
    [InlineData("click playerConfig.setConfig", "setup", 2.2f, 0.5f, 2.5f)]
    [InlineData("click playerConfig.lookOverEdge", "lookOverEdge", 0f, 5f, -0.25f)]
    public void CameraFramingOnTheExit(string command, string state, float x, float y, float z)
    {
        Begin();
        // Four seconds let the camera settle; "wait 0" leaves it in the exit state.
        Do(command, "wait 4");
        Transform cam = Game.Get<camScript>().transform, jumper = Jumper().transform;
        // Rotating the world offset by the inverse of the jumper's rotation gives it in the
        // jumper's frame, e.g. (0, 1, -3) is one unit up and three behind.
        Vector3 local = Quaternion.Inverse(jumper.rotation) * (cam.position - jumper.position);
        Assert.Contains("camera " + state + " ", Line("camera"));
        // The comparison goes through ToString, so residual movement below the printed precision
        // still passes.
        Assert.Equal(new Vector3(x, y, z).ToString(), local.ToString());
    }

    // Exit setups 0-1 keep the container closed, 2, 3 and 6 show no pilot chute, 4-5 open.
    [Theory]
    [InlineData(1, "Closed")]
    [InlineData(3, "NoPC")]
    [InlineData(5, "Open")]
    public void ContainerShowsTheExitSetup(int exit, string trigger)
    {
        Begin();
        Do("select exitDropdown " + exit, "wait 0.1");
        Animator anim = Game.Find("container").GetComponent<Animator>();
        Assert.True(anim.GetBool(trigger));
        // Where drops the row's own trigger, so the Closed row checks that NoPC and Open are both
        // off, while the NoPC and Open rows leave Closed unchecked.
        foreach (string other in new[] { "NoPC", "Open" }.Where(t => t != trigger)) { Assert.False(anim.GetBool(other), other); }
    }

    [Fact]
    public void SettingsSurviveARestart()
    {
        Begin();
        Do("click playerConfig.setConfig", "select suitDropdown 1", "select helmetDropdown 3", "select rigDropdown 1", "wait 0.1",
            "click playerConfig.closeConfig", "click playerConfig.okAzerty", "wait 0.1");
        Do("click playerConfig.restartLevel", "wait 1");
        Assert.Equal(OnExit, Panels());
        // All of them survive the restart, with canopy 1 following rig 1 and qKeyboard false after
        // okAzerty.
        Assert.Equal((1, 3, 1, 1, false), (Manager().suitConfiguration, Manager().helmetType, Manager().rigType, Manager().canopyType, Manager().qKeyboard));
        Assert.Matches("hel_dieselMaster.*fangMaster", Line("gear: "));
    }

    [Fact]
    public void ASecondManagerRemovesItself()
    {
        Begin();
        setupConfigManager first = Manager();
        // Slot 2 is set at a spot off the start and named before the retry.
        Do("hold S", "wait 0.5", "release S", "wait 0.1", "click waypointScript.setLocation2", "type inputText Yard", "click waypointScript.nameExit");
        Vector3 spot = Jumper().transform.position;
        Do("click playerConfig.retry", "wait 0.1");
        Assert.Same(first, Manager());
        // Besides being the same instance, the manager must be the only one on any object in the
        // loop.
        Assert.Single(PlayerLoop.GameObjects, g => g.GetComponent<setupConfigManager>() != null);
        // The first manager keeps the slot's position, its name and the disclaimer flag.
        Assert.Equal((spot, "Yard", true), (first.position2, first.location2, first.hasSeenDisclaimer));
    }
}
