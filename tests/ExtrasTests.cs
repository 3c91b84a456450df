using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The teleporters, wingsuit races, phone build, recorded jumper, path recorder and joysticks,
// driven through scene "Test" as the example runs it.
public class ExtrasTests
{
    static void Do(params string[] lines) { foreach (string l in lines) { Game.Do(l); } }

    static playerScript Jumper { get { return Game.Get<playerScript>(); } }

    static bool Shown(string name) { return Game.Find(name).activeInHierarchy; }

    static void Near(Vector3 expected, Vector3 actual, float within = 0.01f)
    {
        Assert.True((expected - actual).magnitude < within, "expected " + expected + ", was " + actual);
    }

    // Wingsuit chosen, the jumper paused in the config menu: the races' gates are out.
    static void WingsuitInTheMenu()
    {
        Game.Start(false);
        Do("click playerConfig.okSplash", "click playerConfig.setConfig", "select suitDropdown 2", "wait 0.2");
    }

    // The jumper's WSCollisionCube (1.2 m above it) flies through the gate.
    static void Pass(int race, int gate)
    {
        Jumper.transform.position = Game.Find("race" + race + "gate" + gate).transform.position - new Vector3(0, 1.2f, 0);
        Game.Do("wait 0.05");
    }

    // Turns a little right on exit 1 and backs until the teleport stops the walk.
    static void BackIntoTeleporter9()
    {
        Game.Start(false);
        Do("click playerConfig.okSplash", "hold D", "wait 0.2", "release D", "hold S");
        for (int i = 0; i < 60 && Jumper.moveState == playerScript.MoveState.walk; i++) { Game.Do("wait 0.05"); }
        Game.Do("release S");
    }

    // Backing from exit 1 into teleporter9 moves the jumper to its spot, paused, and lets
    // it walk 0.5 s later.
    [Fact]
    public void WalkingIntoATeleporterMovesTheJumperAndWalksAgainHalfASecondLater()
    {
        BackIntoTeleporter9();
        Assert.Equal(playerScript.MoveState.paused, Jumper.moveState);
        Near(Scene.teleports[8].position, Jumper.transform.position);
        Assert.Equal(285, Jumper.transform.eulerAngles.y, 1);
        Game.Do("wait 0.4");
        Assert.Equal(playerScript.MoveState.paused, Jumper.moveState);
        Game.Do("wait 0.15");
        Assert.Equal(playerScript.MoveState.walk, Jumper.moveState);
        Near(Scene.teleports[8].position, Jumper.transform.position);
    }

    // Only a walking jumper is moved: one put into teleporter3 during a teleport's pause stays.
    [Fact]
    public void NoSecondTeleportDuringTheTeleportsPause()
    {
        BackIntoTeleporter9();
        Vector3 inZone = Game.Find("teleporter3").transform.position - new Vector3(0, 1, 0);
        Jumper.transform.position = inZone;
        Game.Do("wait 0.2");
        Assert.Equal(playerScript.MoveState.paused, Jumper.moveState);
        Near(inZone, Jumper.transform.position);
    }

    // A wingsuit flight from exit 1 with no input passes race 1's five gates.
    [Fact]
    public void WingsuitFlightFromExit1RunsRace1ToTheLastGate()
    {
        WingsuitInTheMenu();
        Do("click playerConfig.closeConfig", "wait 0.2", "hold Space", "wait 0.1", "release Space", "wait 15");
        wingsuitRace1 race = Game.Get<wingsuitRace1>();
        Assert.Equal(5, race.wsRace1GateCount);
        Assert.Equal("Gate:  5/5", race.wsGateCountText.text);
        Assert.Equal("A Line", race.wsRaceTitleText.text);
        Assert.Equal(race.wsRaceTimer.ToString("F2"), race.wsRaceTimerText.text);
        Assert.Equal(Color.green, race.wsRaceTimerText.color);
        Assert.Equal("endGate", race.soundManager.lastClip.name);
        Assert.True(Shown("wsRace1"));
        Assert.All(Enumerable.Range(2, 6), n => Assert.False(Shown("wsRace" + n)));
        Assert.False(race.gateArrow5.activeInHierarchy);
        // Under the canopy the labels go blank; in the next state (the menu) the final time is back.
        string time = race.wsRaceTimerText.text;
        Do("hold Space", "wait 0.1", "release Space", "wait 6");
        Assert.Equal(playerScript.MoveState.canopy, Jumper.moveState);
        Assert.Equal("", race.wsRaceTimerText.text);
        Do("click playerConfig.setConfig", "wait 0.1");
        Assert.Equal(time, race.wsRaceTimerText.text);
    }

    // The first gate starts the timer; it runs until the last gate (race 4: ten), which stops
    // it and turns the labels green.
    [Fact]
    public void FirstGateStartsTheTimerAndTheLastStopsIt()
    {
        WingsuitInTheMenu();
        wingsuitRace4 race = Game.Get<wingsuitRace4>();
        Assert.Equal("", race.wsRaceTimerText.text);
        Pass(4, 1);
        Game.Do("wait 1");
        Assert.InRange(race.wsRaceTimer, 0.95f, 1.15f);
        for (int g = 2; g <= 9; g++) { Pass(4, g); }
        float before = race.wsRaceTimer;
        Game.Do("wait 0.2");
        Assert.True(race.wsRaceTimer > before + 0.15f);
        Assert.Equal(Color.white, race.wsRaceTimerText.color);
        Pass(4, 10);
        float stopped = race.wsRaceTimer;
        Game.Do("wait 1");
        Assert.Equal(stopped, race.wsRaceTimer);
        Assert.Equal(stopped.ToString("F2"), race.wsRaceTimerText.text);
        Assert.Equal(Color.green, race.wsRaceTimerText.color);
        Assert.Equal("Gate:  10/10", race.wsGateCountText.text);
    }

    // Each race's collision script chimes "gate" up to the gate before the last and "endGate" at
    // the last.
    [Theory]
    [InlineData(1, 5)]
    [InlineData(2, 8)]
    [InlineData(3, 7)]
    [InlineData(4, 10)]
    [InlineData(5, 7)]
    [InlineData(6, 9)]
    [InlineData(7, 11)]
    public void TheEndChimeSoundsAtTheLastGateOnly(int race, int gates)
    {
        WingsuitInTheMenu();
        AudioSource sound = Game.Find("wsRace" + race).GetComponent<AudioSource>();
        for (int g = 1; g < gates; g++) { Pass(race, g); }
        Assert.Equal("gate", sound.lastClip.name);
        Pass(race, gates);
        Assert.Equal("endGate", sound.lastClip.name);
    }

    // On the phone the walk joystick walks, jumpButton jumps, deployButton deploys, and
    // the phone panels follow the state.
    [Fact]
    public void PhoneBuildWalksJumpsAndDeploysWithItsPanels()
    {
        Game.Start(true);
        Assert.True(Shown("uiMob_onExit"));
        Assert.False(Shown("uiMob_freefall"));
        float z = Jumper.transform.position.z;
        Do("touch fixedJoystick down 150 50", "wait 0.5", "touch fixedJoystick up 150 50");
        Assert.InRange(Jumper.transform.position.z - z, 1f, 2f);
        Do("click playerConfig.jumpButton", "wait 1.6");
        Assert.Equal(playerScript.MoveState.freefall, Jumper.moveState);
        Assert.True(Shown("uiMob_freefall"));
        Assert.False(Shown("uiMob_onExit"));
        Do("click playerConfig.deployButton", "wait 0.1");
        Assert.Equal(playerScript.MoveState.deployed, Jumper.moveState);
        Assert.False(Shown("uiMob_freefall"));
        Game.Do("wait 3");
        Assert.Equal(playerScript.MoveState.canopy, Jumper.moveState);
        Assert.True(Shown("uiMob_canopy"));
    }

    // The deploy button waits while the jumper is head-up and deploys once it is flat again.
    [Fact]
    public void DeployButtonDeploysOnlyInTheFlatOrientation()
    {
        Game.Start(true);
        Do("click playerConfig.jumpButton", "wait 1.6", "hold LeftShift UpArrow", "wait 0.1", "release LeftShift UpArrow",
            "click playerConfig.deployButton", "wait 0.3");
        Assert.Equal(playerScript.MoveState.freefall, Jumper.moveState);
        Do("hold LeftShift LeftArrow", "wait 0.1", "release LeftShift LeftArrow");
        Assert.Equal(playerScript.MoveState.deployed, Jumper.moveState);
    }

    // The recorded jumper counts down, then its "dep" clip brings out the pilot chute and
    // then the canopy.
    [Fact]
    public void RecordedJumperCountsDownAndShowsItsCanopy()
    {
        Game.Start(false);
        NPCTest npc = Game.Get<NPCTest>();
        foreach (string shown in new[] { "3", "2", "1", "Cya!", "" })
        {
            Game.Do(shown == "3" ? "wait 2.5" : "wait 1");
            Assert.Equal(shown, npc.countdownTimer.text);
        }
        Assert.False(npc.allCanopy.activeInHierarchy);
        Game.Do("wait 2.2");
        Assert.True(npc.pc.activeInHierarchy && npc.bridle.activeInHierarchy);
        Assert.False(npc.canopy.activeInHierarchy);
        Game.Do("wait 1.8");
        Assert.True(npc.canopy.activeInHierarchy && npc.lines.activeInHierarchy);
    }

    // The replay starts with "Cya!" (5 s), not before.
    [Fact]
    public void TheReplayStartsWhenTheCountdownEnds()
    {
        Game.Start(false);
        NPCTest npc = Game.Get<NPCTest>();
        Game.Do("wait 4.9");
        Assert.False(npc.canJump);
        Near(npc.positionArray[0], npc.transform.position);
        Game.Do("wait 1.6");
        Assert.True(npc.canJump);
        Assert.InRange(npc.timer, 1.4f, 1.55f);
        Assert.True(npc.transform.position.x > npc.positionArray[0].x + 0.3f);
    }

    const string PositionFile = @"C:\Users\alsaria\Desktop\Dortevio\WorkingFiles\AI\AIPosition.txt";
    const string RotationFile = @"C:\Users\alsaria\Desktop\Dortevio\WorkingFiles\AI\AIRotation.txt";

    // R records the jump, Minus writes the two files; the jump and deploy frames are logged.
    [Fact]
    public void RecorderWritesTheJumpToItsFilesAndLogsItsFrames()
    {
        string previous = Directory.GetCurrentDirectory();
        string work = Directory.CreateTempSubdirectory("record").FullName;
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        try
        {
            Directory.SetCurrentDirectory(work);
            Console.SetOut(log);
            Game.Start(false);
            Do("click playerConfig.okSplash", "hold R", "wait 0.1", "release R", "hold Space", "wait 0.1", "release Space",
                "wait 1.6", "hold Space", "wait 0.1", "release Space", "wait 0.5", "hold R", "wait 0.1", "release R",
                "hold Minus", "wait 0.05", "release Minus");
        }
        finally
        {
            Console.SetOut(console);
            Directory.SetCurrentDirectory(previous);
        }
        string[] positions = File.ReadAllLines(Path.Combine(work, PositionFile));
        string[] rotations = File.ReadAllLines(Path.Combine(work, RotationFile));
        Directory.Delete(work, true);
        RecordForAI recorder = Game.Get<RecordForAI>();
        Assert.Equal(recorder.positionX.Count, positions.Length);
        Assert.Equal(positions.Length, rotations.Length);
        Assert.InRange(positions.Length, 8, 10);
        Assert.All(positions, l => Assert.Matches(@"^new Vector3 \(\S+f, \S+f, \S+f\);$", l));
        Assert.All(rotations, l => Assert.Matches(@"^\(\S+, \S+, \S+, \S+\)$", l));
        float firstY = float.Parse(Regex.Match(positions[0], @", (\S+)f, ").Groups[1].Value);
        Assert.Equal(Scene.exits[0].position.y, firstY, 2);
        string text = log.ToString();
        Assert.Contains("Is Recording", text);
        Assert.Matches(@"Has Jumped @\d+", text);
        Assert.Matches(@"Has Deployed @\d+", text);
        Assert.Contains("Stopped Recording", text);
    }

    // Samples are taken every 0.25 s while recording (4 in 0.9 s) and none after R stops it.
    [Fact]
    public void RecorderSamplesFourTimesASecondUntilStopped()
    {
        Game.Start(false);
        Do("click playerConfig.okSplash", "hold R", "wait 0.05", "release R", "wait 0.85", "hold R", "wait 0.05", "release R");
        RecordForAI recorder = Game.Get<RecordForAI>();
        Assert.False(recorder.record);
        Assert.Equal(4, recorder.positionX.Count);
        Game.Do("wait 1");
        Assert.Equal(4, recorder.positionX.Count);
    }

    // The four joysticks on the canvas answer touches; the variable one pushes the ball
    // along +x, which rolls on at the speed it was given once let go.
    [Fact]
    public void CanvasJoysticksAnswerTouchesAndTheVariableOnePushesTheBall()
    {
        Game.Start(false);
        Do("click playerConfig.okSplash", "touch fixedJoystick down 100 150", "touch floatingJoystick down 520 180",
            "touch floatingJoystick drag 520 400", "touch dynamicJoystick down 850 150", "touch dynamicJoystick drag 850 450");
        Assert.Equal(-0.5f, Game.Find("fixedJoystick").GetComponent<Joystick>().Horizontal, 3);
        Assert.Equal(1f, Game.Find("floatingJoystick").GetComponent<Joystick>().Vertical, 3);
        Assert.Equal(1f, Game.Find("dynamicJoystick").GetComponent<Joystick>().Vertical, 3);
        Transform ball = Game.Find("ball").transform;
        Do("touch variableJoystick down 1300 150", "wait 1");
        Assert.Equal(1f, Game.Find("variableJoystick").GetComponent<Joystick>().Horizontal, 3);
        Assert.InRange(ball.position.x, 4.8f, 5.4f);
        Assert.Equal(0f, ball.position.z, 3);
        Do("touch variableJoystick up 1300 150", "wait 1");
        Assert.InRange(ball.position.x, 14.6f, 15.6f);
        Assert.Contains("ball (15.", Game.Show());
    }
}
