using System.Globalization;
using UnityEngine;
using Xunit;
using State = playerScript.MoveState;
using Cam = camScript.CamState;

// The jump, freefall, walk-off, aerials, tracking, wingsuit, ski and the
// camera through them, run on exit 1 of scene "Test" (the jumper faces -z, heading 180).
public class FlyTests
{
    static playerScript P { get { return Game.Get<playerScript>(); } }
    static camScript C { get { return Game.Get<camScript>(); } }
    static altiScript Alti { get { return Game.Get<altiScript>(); } }

    static void Do(params string[] lines) { foreach (string l in lines) { Game.Do(l); } }

    static void Press(string keys) { Do("hold " + keys, "wait 0.1", "release " + keys); }

    // A fresh game past the splash, with the given exit setup, rig and suit chosen in the menu.
    static void Begin(int exit = 0, int rig = 0, int suit = 0)
    {
        Game.Start(false);
        Do("click playerConfig.okSplash");
        if (exit != 0 || rig != 0 || suit != 0)
        {
            Do("click playerConfig.setConfig", "select rigDropdown " + rig, "select exitDropdown " + exit, "select suitDropdown " + suit,
                "wait 0.2", "click playerConfig.closeConfig");
        }
        Do("wait 0.2");
    }

    // Runs frames until the jumper is in that state; false if it is not within the time.
    static bool Reaches(State s, double seconds)
    {
        for (float end = Time.time + (float)seconds; Time.time < end && P.moveState != s;) { Do("wait 0.02"); }
        return P.moveState == s;
    }

    static float Feet(UnityEngine.UI.Text t) { return float.Parse(t.text.Replace("ft", ""), CultureInfo.InvariantCulture); }

    static float Horizontal(Vector3 a, Vector3 b) { return new Vector2(a.x - b.x, a.z - b.z).magnitude; }

    // Space plays the jump, then freefall steers (D slides, the arrows turn), takes the
    // body positions, and the altimeter, delay timer and wind all run.
    [Fact]
    public void JumpThenFreefallSteersTakesBodyPositionsAndRunsTheInstruments()
    {
        Begin();
        Press("Space");
        Do("wait 0.3");
        Assert.True(P.anim.GetBool("jump"));
        Assert.Equal(State.jumped, P.moveState);
        Assert.True(Reaches(State.freefall, 1.2));
        AudioSource air = Game.Get<playerSounds>().sfxAir;
        float wind = air.volume;

        Do("hold D", "wait 1", "release D");
        Assert.True(P.transform.position.x < 1784.807f - 0.5f);
        Do("hold RightArrow", "wait 0.5", "release RightArrow");
        Assert.True(P.transform.eulerAngles.y > 190);
        Press("LeftShift UpArrow");
        Press("E R T");
        foreach (string pose in new[] { "huL", "LHD", "RHD", "2HD" }) { Assert.True(P.anim.GetBool(pose), pose); }

        float y = P.transform.position.y;
        Assert.InRange(Feet(Alti.altiAMSL), y * 3.2f - 2, y * 3.2f + 2);
        Assert.InRange(Feet(Alti.altiAGL), (y - 1) * 3.2f, (y + 2) * 3.2f);
        Assert.Equal("Delay:  " + Alti.delayTimer.ToString("F2"), Alti.delayVisual.text);
        Assert.True(Alti.delayTimer > 2);
        Assert.True(air.isPlaying);
        Assert.True(air.volume > wind + 0.2f);
    }

    // One step past the pad's front edge starts the fall in the exit setup's state;
    // setups 3-6 also play the jump and go on to deployment. Rig 1 clamps the exit to 1; the
    // wingsuit forces exit 0 and the fall goes on into wingsuit flight.
    [Theory]
    [InlineData(0, 0, 0, 0, State.freefall, State.freefall)]
    [InlineData(1, 0, 0, 1, State.aerial, State.aerial)]
    [InlineData(2, 0, 0, 2, State.freefall, State.freefall)]
    [InlineData(5, 0, 0, 5, State.freefall, State.deployed)]
    [InlineData(4, 1, 0, 1, State.aerial, State.aerial)]
    [InlineData(3, 0, 2, 0, State.freefall, State.wingsuit)]
    public void WalkingOffTheEdgeStartsTheFallOfTheExitSetup(int exit, int rig, int suit, int setup, State first, State then)
    {
        Begin(exit, rig, suit);
        Assert.Equal(setup, setupConfigManager.instance.pcConfiguration);
        Do("hold W");
        Assert.True(Reaches(first, 2));
        Do("release W");
        Assert.True(P.hasJumped);
        Assert.True(P.anim.GetBool("fallOff"));
        Assert.Equal(setup >= 3, P.anim.GetBool("jump"));
        Do("wait 1.4");
        Assert.Equal(then, P.moveState);
    }

    // The jump's isFalling picks the flight from the suit and exit setup; jumped() picks the
    // camera: hasJumped below setup 3 (at once aerial for setup 1), hasJumpedUnp from 3 on.
    [Theory]
    [InlineData(0, 0, Cam.hasJumped, State.freefall)]
    [InlineData(1, 0, Cam.aerial, State.aerial)]
    [InlineData(3, 0, Cam.hasJumpedUnp, State.deployed)]
    [InlineData(0, 2, Cam.hasJumped, State.wingsuit)]
    public void TheExitSetupPicksTheCameraAndTheFlightAfterTheJump(int exit, int suit, Cam camera, State flight)
    {
        Begin(exit, 0, suit);
        Press("Space");
        Do("wait 0.4");
        Assert.Equal(State.jumped, P.moveState);
        Assert.Equal(camera, C.camState);
        Do("wait 1");
        Assert.Equal(flight, P.moveState);
    }

    // W/S pitch and the arrows roll the body; Space locks the spin and deploys 0.5 s
    // later with a rotation clip.
    [Fact]
    public void AerialsFlipAndRollAndDeployHalfASecondAfterSpace()
    {
        Begin(exit: 1);
        Press("Space");
        Assert.True(Reaches(State.aerial, 1.5));
        Assert.Equal(Cam.aerial, C.camState);
        Do("hold W", "wait 0.5", "release W");
        Assert.InRange(P.transform.eulerAngles.x, 30, 89);
        Do("hold RightArrow", "wait 0.5", "release RightArrow");
        Assert.InRange(P.transform.eulerAngles.z, 30, 330);
        Press("Space");
        Assert.Equal(State.aerial, P.moveState);
        Do("wait 0.45");
        Assert.Equal(State.deployed, P.moveState);
        Assert.True(P.anim.GetBool("slowRot") || P.anim.GetBool("medRot") || P.anim.GetBool("fastRot"));
    }

    // LeftShift+RightArrow in aerials goes to track (0.5 s, then 1.5 s levelling out); a deploy
    // at once in track goes on to the opening, and no late goToTrack takes it back.
    [Fact]
    public void AerialsGoToTrackWhereADeployHolds()
    {
        Begin(exit: 1);
        Press("Space");
        Assert.True(Reaches(State.aerial, 1.5));
        Press("LeftShift RightArrow");
        Assert.True(Reaches(State.aerialToTrack, 0.6));
        Assert.True(Reaches(State.track, 1.6));
        Press("Space");
        Assert.True(Reaches(State.opening, 2));
    }

    // The aerial deploy clip follows the flip rate when Space goes down: under 200 deg/s slow,
    // 200-300 medium, faster fast (W held 0, 0.4 and 1.2 s before Space).
    [Theory]
    [InlineData("0", "slowRot")]
    [InlineData("0.4", "medRot")]
    [InlineData("1.2", "fastRot")]
    public void TheAerialDeployClipFollowsTheRotationRate(string flip, string clip)
    {
        Begin(exit: 1);
        Press("Space");
        Assert.True(Reaches(State.aerial, 1.5));
        Do("wait 0.2", "hold W", "wait " + flip, "hold Space", "wait 0.1", "release Space W");
        foreach (string c in new[] { "slowRot", "medRot", "fastRot" }) { Assert.Equal(c == clip, P.anim.GetBool(c)); }
    }

    // The freefall deploy clip follows whole seconds of delay (dep0-dep4); a skydive canopy
    // (rig 1) deploys with its own clip. The delay the rule reads is set on the altimeter.
    [Theory]
    [InlineData(0, 0.5f, "dep0")]
    [InlineData(0, 1.5f, "dep1")]
    [InlineData(0, 2.5f, "dep2")]
    [InlineData(0, 3.5f, "dep3")]
    [InlineData(0, 4.5f, "dep4")]
    [InlineData(1, 2.5f, "deploy")]
    public void TheFreefallDeployClipFollowsTheDelay(int rig, float delay, string clip)
    {
        Begin(rig: rig);
        Press("Space");
        Assert.True(Reaches(State.freefall, 1.5));
        Alti.delayTimer = delay;
        Press("Space");
        Assert.Equal(State.deployed, P.moveState);
        foreach (string c in new[] { "dep0", "dep1", "dep2", "dep3", "dep4", "deploy" }) { Assert.Equal(c == clip, P.anim.GetBool(c)); }
    }

    // Space while still in the jump deploys at once with dep0, and the jump's isFalling no longer
    // comes: deployed, then opening, then the canopy.
    [Fact]
    public void SpaceDuringTheJumpDeploysAtOnce()
    {
        Begin();
        Press("Space");
        Do("wait 0.4");
        Assert.Equal(State.jumped, P.moveState);
        Press("Space");
        Assert.Equal(State.deployed, P.moveState);
        Assert.True(P.anim.GetBool("dep0"));
        Assert.True(Reaches(State.opening, 1));
        while (P.moveState == State.opening) { Do("wait 0.02"); }
        Assert.NotEqual(State.freefall, P.moveState);
    }

    // LeftShift+RightArrow tracks; W pitches down, D turns; speed grows with the delay
    // (12 per second past 2.5 s), boost with a pitch over 20; Space deploys carrying the speed.
    [Fact]
    public void TrackingPitchesTurnsSpeedsUpAndDeploysCarryingSpeed()
    {
        Begin();
        Press("Space");
        Assert.True(Reaches(State.freefall, 1.5));
        Press("LeftShift RightArrow");
        Assert.Equal(State.track, P.moveState);
        Assert.Equal(Cam.track, C.camState);
        Do("hold W", "wait 2", "release W");
        Assert.InRange(P.currentTrackRotX, 25, 89);
        Assert.True(float.Parse(P.wsBoost.text, CultureInfo.InvariantCulture) > 2);
        Do("hold D", "wait 1", "release D");
        Assert.True(P.transform.eulerAngles.y > 183);
        Assert.InRange(float.Parse(P.wsSpeed.text, CultureInfo.InvariantCulture), Alti.delayTimer * 12 - 1, Alti.delayTimer * 12 + 1);

        Press("Space");
        Assert.Equal(State.deployed, P.moveState);
        Assert.True(P.isTrackingDeployment);
        Vector3 at = P.transform.position;
        Do("wait 0.3");
        Assert.Equal(State.deployed, P.moveState);
        Assert.True(Horizontal(at, P.transform.position) > 0.3f * 15);
    }

    // In the wingsuit the jump goes into wingsuit flight, which flies forward and shows
    // its speed in km/h on the menu's wsSpeed; Space deploys.
    [Fact]
    public void WingsuitFliesFromTheExitShowsKmhAndDeploys()
    {
        Begin(suit: 2);
        Press("Space");
        Assert.True(Reaches(State.wingsuit, 1.5));
        float z = P.transform.position.z;
        Do("wait 1.5");
        Assert.True(P.transform.position.z < z - 5);
        Assert.Equal(Cam.track, C.camState);
        string kmh = Game.Get<playerConfig>().wsSpeed.text;
        Assert.EndsWith("kmh", kmh);
        Assert.Equal(P.trackSpeedSmooth * 2, float.Parse(kmh.Replace("kmh", ""), CultureInfo.InvariantCulture), 0);
        Assert.True(P.trackSpeedSmooth > 3);

        Press("Space");
        Assert.Equal(State.deployed, P.moveState);
        Assert.True(P.anim.GetBool("deploy"));
    }

    // I skis forward off the exit; leaving the pad falls off into the jump, which starts
    // the delay timer and then freefall.
    [Fact]
    public void SkiingOffTheExitStartsTheJump()
    {
        Begin();
        Press("I");
        Assert.Equal(State.ski, P.moveState);
        Assert.Equal(Cam.ski, C.camState);
        Assert.True(Reaches(State.jumped, 2));
        Assert.True(P.anim.GetBool("fallOff"));
        Assert.True(P.transform.position.z < 9478.485f - 1.5f);
        Assert.True(Reaches(State.freefall, 1));
        Assert.True(Alti.delayTimer > 0);
    }

    // The camera frames the jump close (2 m, 5 below), levels out to the freefall framing
    // (3 m, 2 below) 3.5 s later, and keeps following the falling jumper.
    [Fact]
    public void TheCameraLevelsOutFromTheJumpToFreefall()
    {
        Begin();
        Press("Space");
        Do("wait 0.4");
        Assert.Equal(Cam.hasJumped, C.camState);
        Assert.Equal((2f, -5f), (C.targetDistance, C.targetHeight));
        Do("wait 3");
        Assert.Equal(Cam.hasJumped, C.camState);
        Do("wait 0.6");
        Assert.Equal(Cam.freefall, C.camState);
        Assert.Equal((3f, -2f), (C.targetDistance, C.targetHeight));
        Assert.True(P.transform.position.y < 2026 - 15);
        Assert.True((C.transform.position - P.transform.position).magnitude < 8);
        // Tracking after the level-out keeps the track framing: no late level-out takes it back.
        Press("LeftShift RightArrow");
        Do("wait 2");
        Assert.Equal(Cam.track, C.camState);
    }
}
