using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using S = playerScript.MoveState;

// Through scene "Test": deploying and opening, the canopy stages, canopy flight, twists,
// malfunctions, the AAD, landings and repack, crashes, the trees, the turbine and the rig.
public class CanopyTests
{
    static playerScript P => Game.Get<playerScript>();
    static canopyScript C => Game.Get<canopyScript>();
    static playerRendererScript R => Game.Get<playerRendererScript>();
    static camScript Cam => Game.Get<camScript>();
    static float Heading => P.transform.eulerAngles.y;
    static bool Shown(string name) => Game.Find(name).activeInHierarchy;
    static bool Red(string name) => Game.Find(name).GetComponent<Text>().color.Equals(Color.red);
    static float Readout(string name) => float.Parse(Game.Find(name).GetComponent<Text>().text.TrimEnd('f', 't'), System.Globalization.CultureInfo.InvariantCulture);
    static void Do(params string[] lines) { foreach (string line in lines) { Game.Do(line); } }
    static void Press(string key) => Do("hold " + key, "wait 0.1", "release " + key);

    // What the game logs while the action runs.
    static string Logged(Action action)
    {
        var log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try { action(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }

    // A fresh game: disclaimer accepted, rolls 0-6 (rollRangeDropdown 4), the setup, and the roll seeded.
    static void Begin(int seed, params string[] setup)
    {
        Game.Start(false);
        Do("click playerConfig.okSplash", "select rollRangeDropdown 4");
        Do(setup);
        Do("wait 1");
        UnityEngine.Random.InitState(seed);
    }

    // Runs frame by frame until the jumper is in one of the states; returns each state passed.
    static List<S> Until(params S[] states)
    {
        var seen = new List<S> { P.moveState };
        for (int i = 0; i < 3000 && !states.Contains(P.moveState); i++)
        {
            Game.Do("wait 0.01");
            if (P.moveState != seen[^1]) { seen.Add(P.moveState); }
        }
        Assert.Contains(P.moveState, states);
        return seen;
    }

    // Jumps, falls until the jump clip's isFalling (plus the delay) and pulls.
    static void JumpAndPull(double delay = 0)
    {
        Press("Space");
        Until(S.freefall);
        Do("wait " + delay);
        Press("Space");
    }

    // From exit 1 walk into teleporter 5 (its spot is 37.5 m up), jump, open a clean canopy, hold
    // the keys (if any) down to that height, then wait for the landing.
    static readonly string[] ToTeleporter5 = { "hold S", "wait 1.6", "release S", "hold D", "wait 1.2", "release D",
        "hold W LeftShift", "wait 0.66", "release W LeftShift", "hold D", "wait 1.2", "release D", "hold W", "wait 0.8", "release W" };

    static void Land(string keys, float releaseAt)
    {
        Begin(14, ToTeleporter5);
        Assert.Equal(Scene.teleports[4].position.y, P.transform.position.y, 1);
        JumpAndPull();
        Until(S.canopy);
        Do("hold " + keys);
        while (P.moveState == S.canopy && P.transform.position.y > releaseAt) { Game.Do("wait 0.01"); }
        Do("release " + keys);
        Until(S.landed, S.ragdoll);
        Do("wait 0.1");
    }

    // Each way of deploying goes deployed -> opening -> canopy, opening at the
    // canopy's opening speed (main 5, sky 35); the pilot chute shows first (none on a static line),
    // then the canopy of the rig comes out before the opening (the sky one scaled).
    [Theory]
    [InlineData("freefall", "pc", "canopy")]
    [InlineData("static line", null, "canopy")]
    [InlineData("aerial", "pc", "canopy")]
    [InlineData("track", "pc", "canopy")]
    [InlineData("sky canopy", "ninecell_pc", "ninecell_canopy")]
    public void EveryDeployPathOpensThroughDeployedOpeningCanopy(string path, string pilotChute, string canopy)
    {
        Begin(14, path == "static line" ? "select exitDropdown 3" : path == "aerial" ? "select exitDropdown 1"
            : path == "sky canopy" ? "select rigDropdown 1" : "wait 0");
        Press("Space");
        if (path == "aerial") { Until(S.aerial); Press("Space"); }
        if (path == "track") { Until(S.freefall); Do("hold LeftShift RightArrow", "wait 0.1", "release LeftShift RightArrow"); Until(S.track); Press("Space"); }
        if (path == "freefall" || path == "sky canopy") { Until(S.freefall); Press("Space"); }

        List<S> seen = Until(S.opening);
        Assert.Equal(new[] { S.deployed, S.opening }, seen.SkipWhile(s => s != S.deployed));
        Assert.Equal(pilotChute != null, Shown(pilotChute ?? "pc"));
        Assert.True(Shown(canopy));
        Assert.Equal(camScript.CamState.hasDeployment, Cam.camState);
        float opening = path == "sky canopy" ? 35 : 5;
        Vector3 at = P.transform.position;
        Do("wait 0.3");
        Assert.Equal(opening, Readout("openingSpeed"));
        Assert.InRange(new Vector2(P.transform.position.x - at.x, P.transform.position.z - at.z).magnitude / 0.3f, opening * 0.9f, opening * 1.1f);

        Assert.Equal(new[] { S.opening, S.canopy }, Until(S.canopy));
        Assert.Equal(pilotChute != null, Shown(pilotChute ?? "pc"));
        Assert.Equal(path == "sky canopy", Game.Find("ninecell_canopyBone").transform.localScale.x < 1);
    }

    // The slider setting. 0 and 2 (slider off) open with the standard animation and brake
    // the sink over 0.3 s; 1 (the 80s setting) has its own animation and brakes over 0.5 s.
    [Fact]
    public void TheSliderSettingPicksTheOpeningAndHowFastItBrakes()
    {
        var drop = new float[3];
        for (int slider = 0; slider < 3; slider++)
        {
            Begin(14, "select sliderDropdown " + slider);
            JumpAndPull(2);
            Until(S.deployed);
            float y = P.transform.position.y;
            Until(S.canopy);
            drop[slider] = y - P.transform.position.y;
            Assert.Equal(slider == 1 ? 1 : 0, P.anim.GetInteger("sliderConfig"));
            Assert.Equal(slider != 2, Shown("slider"));
        }
        Assert.True(drop[1] > drop[0] + 1, "drops " + string.Join(", ", drop));
        Assert.Equal(drop[0], drop[2], 2);
    }

    // The opening roll picks the opening and its clip: 0 clean on heading, 1, 2 and
    // 4 off heading to the left and right, 5 and 6 moderate and severe twists, 7 (only in a wider
    // range) a malfunction.
    [Theory]
    [InlineData(14, 4, 0, S.canopy, 0, 0)]
    [InlineData(1, 4, -1, S.canopy, 0, 1)]
    [InlineData(3, 4, 1, S.canopy, 0, 2)]
    [InlineData(17, 4, 1, S.canopy, 0, 4)]
    [InlineData(0, 4, 9, S.canopy, 1, 5)]
    [InlineData(6, 4, 9, S.canopy, 2, 6)]
    [InlineData(41, 3, 0, S.malFreefall, 0, 7)]
    public void TheOpeningRollPicksCleanOffHeadingTwistedOrMalfunction(int seed, int rollRange, int turn, S state, int twists, int clip)
    {
        Begin(seed, "select rollRangeDropdown " + rollRange);
        JumpAndPull();
        Until(S.canopy, S.malFreefall);
        Assert.Equal(state, P.moveState);
        Assert.Equal(twists, P.canopyState);
        Assert.Equal(clip, P.anim.GetInteger("opening"));
        float turned = Mathf.DeltaAngle(180, Heading);
        if (turn == 0) { Assert.InRange(turned, -1, 1); }
        if (turn != 0 && turn != 9) { Assert.True(turn * turned > 20, "turned " + turned); }
    }

    // Under the main (rig 0) and the sky canopy (rig 1) toggles turn, both toggles flare,
    // rears and fronts turn, the harness rolls; the readouts follow; the camera frames each input.
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void CanopyFlightAnswersTogglesRisersAndHarness(int rig)
    {
        Begin(14, "select rigDropdown " + rig);
        JumpAndPull();
        Until(S.canopy);
        Do("wait 1");
        var inputs = new (string keys, int turn, int roll, Func<float> framing)[]
        {
            ("A", -10, 0, null), ("D", 10, 0, null), ("A D", 0, 0, () => C.flareDistance), ("Z", -1, 0, () => C.rearsDistance),
            ("C", 1, 0, () => C.rearsDistance), ("Q", -3, 0, () => C.frontsDistance), ("E", 3, 0, () => C.frontsDistance),
            ("LeftArrow", 0, 1, null), ("RightArrow", 0, -1, null),
        };
        foreach (var (keys, turn, roll, framing) in inputs)
        {
            float heading = Heading, speed = C.smoothCanopySpeed;
            Do("hold " + keys, "wait 1");
            float turned = Mathf.DeltaAngle(heading, Heading);
            if (turn != 0) { Assert.True(turned * Math.Sign(turn) > Math.Abs(turn), keys + " turned " + turned); }
            if (keys == "A D") { Assert.True(C.smoothCanopySpeed < speed - 1, "flare from " + speed + " to " + C.smoothCanopySpeed); }
            if (roll != 0) { Assert.True(C.totalSwing * roll > 1, keys + " swing " + C.totalSwing); }
            if (framing != null) { Assert.Equal(framing(), P.cameraDistance); }
            // Left and right speed up alike: toggles 10 and fronts 5 plus a quarter of the dive
            // (the sky canopy's toggles a flat 45, its fronts 45 plus a quarter).
            if (keys == "A" || keys == "D") { Assert.Equal(rig == 0 ? 10 + C.smoothDive / 4 : 45, C.canopySpeed, 3); }
            if (keys == "Q" || keys == "E") { Assert.Equal((rig == 0 ? 5 : 45) + C.smoothDive / 4, C.canopySpeed, 3); }
            Assert.Equal(camScript.CamState.hasCanopy, Cam.camState);
            Assert.Equal(P.cameraDistance, Cam.targetDistance);
            Assert.InRange(Readout("smoothSpeed") - C.smoothCanopySpeed, -0.5, 0.5);
            Assert.InRange(Readout("dive") - C.smoothDive, -2, 2);
            Assert.InRange(Readout("cSGrav") - C.smoothGravity, -0.5, 0.5);
            Do("release " + keys, "wait 1.5");
        }
    }

    // A roll of 5 twists the lines: the canopy turns by itself and the toggles do nothing
    // until Space kicks out (clearLT a second later); then the toggles steer again.
    [Fact]
    public void LineTwistsSteerTheCanopyUntilKickedOut()
    {
        Begin(0);
        JumpAndPull();
        Until(S.canopy);
        Assert.Equal(1, P.canopyState);
        float heading = Heading;
        Do("wait 2");
        Assert.True(Mathf.DeltaAngle(heading, Heading) > 5, "twists turned " + Mathf.DeltaAngle(heading, Heading));
        Assert.True(C.smoothCanopySpeed > 5, "twisted canopy flies at " + C.smoothCanopySpeed);
        Do("hold D", "wait 1", "release D");
        Assert.InRange(C.smoothToggle, 0, 1);
        Press("Space");
        Do("wait 1.2");
        Assert.Equal(0, P.canopyState);
        Do("hold D", "wait 1", "release D");
        Assert.True(C.smoothToggle > 1, "toggle " + C.smoothToggle);
    }

    // A roll of 7 malfunctions; X cuts away (still falling); Space pulls the reserve, which
    // opens and flies on the res... methods: no input, A, D and Q give 5, 8, 8 and 3 (the main: 8, 10, 5).
    [Fact]
    public void AMalfunctionIsCutAwayAndTheReserveFliesOnTheResMethods()
    {
        Begin(41, "select rollRangeDropdown 3");
        JumpAndPull();
        Until(S.malFreefall);
        Press("X");
        Do("wait 0.4");
        Assert.Equal(3, R.rigStatus);
        Assert.Equal(S.malFreefall, P.moveState);
        Press("Space");
        Assert.Equal(new[] { S.malFreefall, S.opening, S.canopy }, Until(S.canopy));
        Assert.True(P.isReserveCanopy);
        Assert.Equal(5, R.rigStatus);
        // It opened with the reserve's own characteristics (the main's: 5.1 sink, lands 5 to 7).
        Assert.Equal((7f, 3f, 5f), (C.openingGravity, C.slowLand, C.fastLand));
        foreach (var (keys, speed) in new[] { ("", 5f), ("A", 8f), ("D", 8f), ("Q", 3f) })
        {
            Do("hold " + keys, "wait 1", "release " + keys);
            Assert.Equal(speed, C.canopySpeed - C.smoothDive / 4, 3);
        }
    }

    // On rig 1 the AAD fires below 182 m in freefall and the reserve opens; rig 0 has none.
    [Theory]
    [InlineData(1)]
    [InlineData(0)]
    public void TheAADFiresBelow182mOnlyOnRig1(int rig)
    {
        Begin(14, "select rigDropdown " + rig, "click waypointScript.goToLocation10");
        Press("Space");
        Until(S.freefall);
        while (P.transform.position.y > 175) { Game.Do("wait 0.01"); }
        Assert.Equal(rig == 1, P.anim.GetBool("aad"));
        if (rig == 0)
        {
            Assert.Equal(S.freefall, P.moveState);
            return;
        }
        Until(S.canopy);
        Assert.True(P.isReserveCanopy);
        Assert.Equal(6, R.rigStatus);
        Assert.True(Shown("canopy"));
    }

    // A landing with speed between slowLand and fastLand runs out; the landed menu
    // offers repack, which reloads the scene with the jumper walking where it landed.
    [Fact]
    public void ARunningLandingOffersRepackWhichStartsWhereItLanded()
    {
        Land("A D", 12);
        Assert.Equal(S.landed, P.moveState);
        Assert.True(P.anim.GetBool("landedRun"));
        Assert.True(Shown("ui_landed") && Shown("repackButton"));
        Do("wait 1");
        Vector3 spot = P.transform.position;
        setupConfigManager settings = setupConfigManager.instance;
        Do("click playerConfig.repack", "wait 1");
        Assert.Same(settings, setupConfigManager.instance);
        Assert.Equal(S.walk, P.moveState);
        Assert.InRange((P.transform.position - spot).magnitude, 0, 0.5);
        Assert.False(Shown("ui_landed"));
    }

    // A touchdown needs sink under 7 and dive under 5; then under slowLand a dive under
    // heavyLand lands heavy, else soft; too fast crashes with the speed readout red, too much sink
    // (rear flare) or dive (toggle turn) with the sink readout red.
    [Theory]
    [InlineData("A D", 0, "landedHeavy", null)]
    [InlineData("A D", 8, "landedSoft", null)]
    [InlineData("", 0, null, "smoothSpeed")]
    [InlineData("Z C", 0, null, "cSGrav")]
    [InlineData("A", 0, null, "cSGrav")]
    public void TheLandingFollowsSpeedSinkAndDive(string keys, float releaseAt, string landing, string red)
    {
        Land(keys, releaseAt);
        Assert.Equal(landing != null ? S.landed : S.ragdoll, P.moveState);
        if (landing != null) { Assert.True(P.anim.GetBool(landing)); }
        Assert.Equal(red == "smoothSpeed", Red("smoothSpeed"));
        Assert.Equal(red == "cSGrav", Red("cSGrav"));
    }

    // Hitting the ground freefalling or in aerials ragdolls: the impact plays once, blood,
    // the altimeter stops, the camera looks at the ragdoll; the crash menu has no repack;
    // restart starts the scene again on exit 1, quit ends the game.
    [Theory]
    [InlineData("select exitDropdown 0", "restartLevel")]
    [InlineData("select exitDropdown 1", "quit")]
    public void HittingTheGroundFlyingRagdolls(string exitSetup, string button)
    {
        Begin(14, exitSetup, "click waypointScript.goToLocation10");
        string altimeter = null;
        Vector3 at = Vector3.zero;
        string log = Logged(() =>
        {
            Press("Space");
            Until(S.ragdoll);
            Do("wait 0.1");
            altimeter = Game.Find("altiAMSL").GetComponent<Text>().text;
            at = P.transform.position;
            Do("wait 1");
        });
        // The body lies where it fell: no drift.
        Assert.Equal(at, P.transform.position);
        Assert.Equal(1, log.Split('\n').Count(l => l.Trim() == "PlayImpact"));
        Assert.Equal(altimeter, Game.Find("altiAMSL").GetComponent<Text>().text);
        Assert.True(Game.Find("sfxTerminalImpact").GetComponent<AudioSource>().isPlaying);
        Assert.True(P.blood.isPlaying);
        Assert.Equal(camScript.CamState.ragdoll, Cam.camState);
        Vector3 toRagdoll = Game.Find("ragdollTarget").transform.position - Cam.transform.position;
        Assert.InRange((toRagdoll / toRagdoll.magnitude - Cam.transform.forward).magnitude, 0, 0.01);
        Assert.True(Shown("ui_landed") && !Shown("repackButton"));
        Do("click playerConfig." + button, "wait 1");
        Assert.Equal(button == "quit", Application.isQuitting);
        if (button == "restartLevel") { Assert.InRange((P.transform.position - Scene.exits[0].position).magnitude, 0, 0.1); }
    }

    // A canopy opened straight away from exit 10 flies into the trees and ragdolls there.
    [Fact]
    public void TheCanopyStrikesTheTrees()
    {
        Begin(14, "click waypointScript.goToLocation10", "select exitDropdown 3");
        Press("Space");
        Assert.Equal(S.canopy, Until(S.canopy, S.ragdoll).Last());
        Until(S.ragdoll);
        Assert.True(P.hasCanopyCollision);
        Assert.True(P.transform.position.y > 100);
    }

    // A jump from exit 8 falls into the turbine blade and ragdolls; retry
    // starts again at the last spot the jumper stood still, exit 8.
    [Fact]
    public void AJumpFromExit8FallsIntoTheTurbineAndRetryStartsThereAgain()
    {
        Begin(14, "click waypointScript.goToLocation8");
        Assert.Equal(220, Heading, 1);
        string log = Logged(() =>
        {
            Press("Space");
            Until(S.ragdoll);
        });
        Assert.Contains("hit turbine", log);
        Assert.InRange(P.transform.position.y, Scene.exits[7].position.y - 45, Scene.exits[7].position.y - 30);
        // The frozen altimeter reads feet, like the live one.
        Do("wait 0.1");
        Assert.InRange(Readout("altiAMSL"), (Scene.exits[7].position.y - 45) * 3.2f, (Scene.exits[7].position.y - 30) * 3.2f);
        Do("click playerConfig.retry", "wait 1");
        Assert.Equal(S.walk, P.moveState);
        Assert.InRange((P.transform.position - Scene.exits[7].position).magnitude, 0, 0.1);
    }

    // The rig on the back, as show prints it, shows the exit setup before the jump (4,
    // unpacked: open) and the renderer's stage after it (nothing out, then the canopy).
    [Fact]
    public void TheRigOnTheBackFollowsTheSetupThenTheRenderer()
    {
        Begin(14, "select exitDropdown 4");
        Assert.Contains("rig on the back: Open" + Environment.NewLine, Game.Show());
        Press("Space");
        Until(S.jumped);
        Do("wait 0.1");
        Assert.Contains("rig on the back: Closed" + Environment.NewLine, Game.Show());
        Until(S.canopy);
        Assert.Contains("rig on the back: Open" + Environment.NewLine, Game.Show());
    }
}
