// A stand-in for the scene file "Test": builds the scene out of the game's own components, sets
// the references that matter by hand and gives every other serialized field a blank placeholder,
// as missing art. No level is modelled: the world is a few plain boxes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene.Build is registered as the scene builder by Game.Start. Build creates every object, wires
/// the references listed by hand, fills the remaining serialized fields with placeholders, regroups
/// children by name and finally hides the panels that start hidden.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Build reads this once, when it creates the menu. Changing it afterwards does not affect a
    /// scene that is already built.
    /// </summary>
    public static bool isMobile;

    // The preset exits of setupConfigManager and the teleporters' destinations, with their facing.
    public static readonly (Vector3 position, Quaternion rotation)[] exits =
    {
        (new Vector3(1784.807f, 2026.080f, 9478.485f), Quaternion.Euler(0, 180, 0)),
        (new Vector3(1656.729f, 1937.430f, 9289.622f), Quaternion.Euler(0, 180, 0)),
        (new Vector3(864.067f, 1547.835f, 8954.281f), Quaternion.Euler(0, 250, 0)),
        (new Vector3(1262.071f, 1160.030f, 8619.131f), Quaternion.Euler(0, 90, 0)),
        (new Vector3(1780.86f, 573.43f, 7776.08f), Quaternion.Euler(0, 180, 0)),
        (new Vector3(1111.849f, 1507.080f, 9022.345f), Quaternion.Euler(0, 145, 0)),
        (new Vector3(1794.687f, 1403.010f, 8815.142f), Quaternion.Euler(0, 170, 0)),
        (new Vector3(3610.746f, 675.440f, 7878.650f), Quaternion.Euler(0, 220, 0)),
        (new Vector3(1949.000f, 1695.850f, 9151.010f), Quaternion.Euler(0, 154, 0)),
        (new Vector3(1826.472f, 203.53f, 7315.111f), Quaternion.Euler(0, 240, 0)),
        (new Vector3(2199.19f, 218.16f, 6777.824f), Quaternion.Euler(0, 20, 0)),
        (new Vector3(995.2294f, 1629.282f, 5583.418f), Quaternion.Euler(0, -90, 0)),
    };

    /// <summary>
    /// This list has 16 entries, which matches the 16 teleporter boxes that Build creates in a
    /// fixed loop. Its last entry has the same position and facing as the twelfth exit.
    /// </summary>
    public static readonly (Vector3 position, Quaternion rotation)[] teleports =
    {
        (new Vector3(1985.12f, 95.52f, 6255.589f), Quaternion.Euler(0, 90, 0)),
        (new Vector3(1903.639f, 76.98f, 6222.396f), Quaternion.Euler(0, 90, 0)),
        (new Vector3(2091.69f, 76.66f, 6189.453f), Quaternion.Euler(0, -90, 0)),
        (new Vector3(2288.11f, 76.69f, 6249.06f), Quaternion.Euler(0, -90, 0)),
        (new Vector3(2251.3f, 37.53f, 6429.672f), Quaternion.Euler(0, 180, 0)),
        (new Vector3(2293.04f, 76.72f, 6502.993f), Quaternion.Euler(0, -90, 0)),
        (new Vector3(2108.555f, 76.68f, 6741.329f), Quaternion.Euler(0, 180, 0)),
        (new Vector3(1484.71f, 147.53f, 5859.15f), Quaternion.Euler(0, -30, 0)),
        (new Vector3(3527.109f, 757.58f, 7658.509f), Quaternion.Euler(0, -75, 0)),
        (new Vector3(3614.531f, 675.47f, 7880.413f), Quaternion.Euler(0, -125, 0)),
        (new Vector3(3380.919f, 876.41f, 8150.454f), Quaternion.Euler(0, 0, 0)),
        (new Vector3(3516.69f, 940.15f, 8601.51f), Quaternion.Euler(0, -135, 0)),
        (new Vector3(3579.095f, 827.2f, 8342.89f), Quaternion.Euler(0, -135, 0)),
        (new Vector3(4065.158f, 424.531f, 7555.425f), Quaternion.Euler(0, -135, 0)),
        (new Vector3(995.2294f, 4265.719f, 5583.418f), Quaternion.Euler(0, -90, 0)),
        (new Vector3(995.2294f, 1629.282f, 5583.418f), Quaternion.Euler(0, -90, 0)),
    };

    // Where the gates of race N stand: points of the path that a wingsuit flight from exit N
    // takes with no input, found by flying it, one every 2 s of flight from 4 s after the jump.
    public static readonly Vector3[][] gates =
    {
        new[]
        {
            new Vector3(1784.8f, 1965.5f, 9446.2f),
            new Vector3(1784.8f, 1867.5f, 9377.2f),
            new Vector3(1784.8f, 1775.6f, 9240.6f),
            new Vector3(1784.8f, 1697.4f, 9046.3f),
            new Vector3(1784.8f, 1629.2f, 8832.4f),
        },
        new[]
        {
            new Vector3(1656.7f, 1876.8f, 9257.3f),
            new Vector3(1656.7f, 1778.9f, 9188.3f),
            new Vector3(1656.7f, 1686.9f, 9051.7f),
            new Vector3(1656.7f, 1608.8f, 8857.5f),
            new Vector3(1656.7f, 1540.6f, 8643.6f),
            new Vector3(1656.7f, 1476.6f, 8432.1f),
            new Vector3(1656.7f, 1414.0f, 8223.8f),
            new Vector3(1656.7f, 1351.8f, 8016.9f),
        },
        new[]
        {
            new Vector3(833.7f, 1487.2f, 8943.2f),
            new Vector3(768.9f, 1389.3f, 8919.6f),
            new Vector3(640.5f, 1297.3f, 8872.9f),
            new Vector3(457.9f, 1219.2f, 8806.5f),
            new Vector3(256.9f, 1151.0f, 8733.3f),
            new Vector3(58.2f, 1087.0f, 8661.0f),
            new Vector3(-137.5f, 1024.4f, 8589.7f),
        },
        new[]
        {
            new Vector3(1294.4f, 1099.4f, 8619.1f),
            new Vector3(1363.3f, 1001.5f, 8619.1f),
            new Vector3(1500.0f, 909.5f, 8619.1f),
            new Vector3(1694.2f, 831.4f, 8619.1f),
            new Vector3(1908.2f, 763.2f, 8619.1f),
            new Vector3(2119.7f, 699.2f, 8619.1f),
            new Vector3(2328.1f, 636.6f, 8619.1f),
            new Vector3(2534.9f, 574.4f, 8619.1f),
            new Vector3(2741.2f, 512.3f, 8619.1f),
            new Vector3(2947.3f, 450.3f, 8619.1f),
        },
        new[]
        {
            new Vector3(1780.9f, 512.8f, 7743.7f),
            new Vector3(1780.9f, 414.9f, 7674.6f),
            new Vector3(1780.9f, 322.9f, 7538.0f),
            new Vector3(1780.9f, 244.7f, 7343.7f),
            new Vector3(1780.9f, 176.6f, 7129.7f),
            new Vector3(1780.9f, 112.6f, 6918.2f),
            new Vector3(1780.9f, 50.0f, 6709.8f),
        },
        new[]
        {
            new Vector3(1130.4f, 1446.5f, 8995.8f),
            new Vector3(1169.9f, 1348.5f, 8939.4f),
            new Vector3(1248.3f, 1256.6f, 8827.4f),
            new Vector3(1359.7f, 1178.4f, 8668.4f),
            new Vector3(1482.4f, 1110.2f, 8493.1f),
            new Vector3(1603.7f, 1046.2f, 8319.9f),
            new Vector3(1723.2f, 983.6f, 8149.2f),
            new Vector3(1841.9f, 921.4f, 7979.8f),
            new Vector3(1960.2f, 859.4f, 7810.8f),
        },
        new[]
        {
            new Vector3(1800.3f, 1342.4f, 8783.3f),
            new Vector3(1812.3f, 1244.5f, 8715.4f),
            new Vector3(1836.0f, 1152.5f, 8580.8f),
            new Vector3(1869.7f, 1074.3f, 8389.6f),
            new Vector3(1906.9f, 1006.1f, 8178.9f),
            new Vector3(1943.6f, 942.2f, 7970.6f),
            new Vector3(1979.8f, 879.6f, 7765.4f),
            new Vector3(2015.7f, 817.4f, 7561.6f),
            new Vector3(2051.5f, 755.3f, 7358.5f),
            new Vector3(2087.3f, 693.3f, 7155.5f),
            new Vector3(2123.1f, 631.3f, 6952.6f),
        },
    };

    /// <summary>
    /// A null parent leaves the object at the root. Components are added in the order given, which
    /// the race setup in Build relies on when it takes the last component.
    /// </summary>
    public static GameObject Make(string name, Transform parent = null, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        foreach (Type t in components) { go.AddComponent(t); }
        return go;
    }

    /// <summary>
    /// The position is set after parenting and is in world space. The size is in the box's local
    /// units.
    /// </summary>
    static BoxCollider Box(string name, Vector3 center, Vector3 size, bool trigger = false, Transform parent = null)
    {
        BoxCollider box = Make(name, parent).AddComponent<BoxCollider>();
        box.transform.position = center;
        box.size = size;
        box.isTrigger = trigger;
        return box;
    }

    // A pad whose top is where the jumper stands at the spot: its front edge 1.5 m ahead of the
    // spot in its facing, 6 m wide and 6 m deep behind.
    static void Pad(string name, Vector3 spot, Quaternion facing)
    {
        // For a facing of Euler(0, 180, 0), forward turns into (0, 0, -1), so this offset is (0,
        // 0, 1.5).
        Vector3 behind = facing * Vector3.forward * -1.5f;
        // The centre sits 0.5 m below the spot, so the top face of the 1 m thick box is level with
        // the spot. Only the centre follows the facing; the box keeps the world axes.
        Box(name, spot + behind + new Vector3(0, -0.5f, 0), new Vector3(6, 1, 6));
    }

    public static void Build(string sceneName)
    {
        // The manager is created before everything else.
        GameObject managerObject = Make("setupConfigManager", null, typeof(setupConfigManager));

        // The world.
        Box("terrain", new Vector3(2500, -50, 7000), new Vector3(20000, 100, 20000));
        // This empty object is passed to altiScript as its ground reference.
        Transform ground = Make("ground").transform;
        // Pad names count from 1, so exits[0] gets exit1Pad.
        for (int i = 0; i < exits.Length; i++) { Pad("exit" + (i + 1) + "Pad", exits[i].position, exits[i].rotation); }
        for (int i = 0; i < teleports.Length; i++) { Pad("teleporter" + (i + 1) + "Pad", teleports[i].position, teleports[i].rotation); }
        // Behind exit 1: a yard holding the teleporters in a row across it, 8 m behind the exit,
        // 3 m apart (teleporter1 on the jumper's right as it faces the exit's edge).
        Vector3 exit1 = exits[0].position;
        // Exit 1 faces 180°, so +z lies behind it. The yard spans from 4 m to 24 m behind the exit
        // and 30 m to each side, with its top at the exit's height.
        Box("yard", exit1 + new Vector3(0, -0.5f, 14), new Vector3(60, 1, 20));
        for (int i = 0; i < 16; i++)
        {
            // The x offset runs from (1 - 8.5) × 3 = -22.5 for i = 0 up to +22.5 for i = 15,
            // centring the row on the exit. These boxes are triggers placed 1 m up.
            Box("teleporter" + (i + 1), exit1 + new Vector3((i + 1 - 8.5f) * 3f, 1, 8), new Vector3(1.5f, 2, 1.5f), true);
        }
        // Rotating by exit 10's facing puts the trees 60 m ahead of that exit. With the centre 100
        // m down and a height of 200 m, the top is level with the exit.
        GameObject trees = Box("trees", exits[9].position + exits[9].rotation * new Vector3(0, -100, 60), new Vector3(60, 200, 60)).gameObject;
        // The blade is a trigger 40 m below the eighth exit. hazardCollisionScript is added to it
        // later, once the player exists to be referenced.
        BoxCollider blade = Box("turbineBlade", exits[7].position + new Vector3(0, -40, -3), new Vector3(20, 10, 20), true);

        // The jumper.
        GameObject player = Make("player", null, typeof(Animator), typeof(CharacterController), typeof(playerScript), typeof(canopyScript),
            typeof(playerRendererScript), typeof(canopyColliderHandler), typeof(teleportScript), typeof(RecordForAI));
        player.transform.SetPositionAndRotation(exits[0].position, exits[0].rotation);
        CharacterController controller = player.GetComponent<CharacterController>();
        controller.center = new Vector3(0, 1, 0);
        // The animator asks Clips.For for the clip each time a trigger or parameter starts one.
        player.GetComponent<Animator>().runtimeAnimatorController = Clips.For;
        Transform p = player.transform;
        GameObject playerTarget = Make("playerTarget", p);
        GameObject ragdollTarget = Make("ragdollTarget", p);
        GameObject groundDetector = Make("groundDetector", p, typeof(groundDetectorScript));
        // Local returns its argument, so making and placing a child can be written in one line.
        GameObject groundDetectorCube = Local(Make("groundDetectorCube", p), 0, 0.5f, 0);
        GameObject aglCube = Local(Make("aglCube", p), 0, 0.5f, 0);
        GameObject laserCube = Local(Make("laserCube", p), 0, 0.5f, 2.5f);
        GameObject frontWalkCube = Local(Make("frontWalkCube", p), 0, 0.5f, 0.5f);
        GameObject backWalkCube = Local(Make("backWalkCube", p), 0, 0.5f, -0.5f);
        BoxCollider wsCube = Make("WSCollisionCube", p).AddComponent<BoxCollider>();
        Local(wsCube.gameObject, 0, 1.2f, 0);
        wsCube.size = new Vector3(0.4f, 0.4f, 0.4f);
        // Each rig carries its own trigger collider and collision script. canopyColliderHandler
        // receives both rigs below.
        GameObject baseBoneMain = CanopyBones("baseBoneMain", p, player);
        GameObject skyBoneMain = CanopyBones("skyBoneMain", p, player);

        // The camera, the instruments and the sounds.
        GameObject cam = Make("camera", null, typeof(Camera), typeof(camScript));
        GameObject alti = Make("altimeter", null, typeof(altiScript));
        GameObject heading = Make("heading", null, typeof(headingScript));
        GameObject sounds = Make("sounds", null, typeof(playerSounds));

        // The menus.
        GameObject canvas = Make("canvas");
        canvas.AddComponent<RectTransform>();
        GameObject menu = Make("pcConfigMenu", canvas.transform, typeof(playerConfig), typeof(waypointScript));
        // The phone flag is copied here at build time.
        menu.GetComponent<playerConfig>().isMobile = isMobile;

        // The rig on the back.
        GameObject rigMaster = Make("rigMaster", null, typeof(rigMasterScript));
        GameObject container = Make("container", null, typeof(Animator), typeof(containerScript));

        // The races, under the renderer's gate object.
        GameObject wsGates = Make("wsGatesObj");
        GameObject[] races = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            // The component type is looked up by name in Assembly-CSharp, so race N uses the class
            // wingsuitRaceN. It is added after the AudioSource, which keeps it last on the object.
            races[i] = Make("wsRace" + (i + 1), wsGates.transform, typeof(AudioSource), Type.GetType("wingsuitRace" + (i + 1) + ", Assembly-CSharp"));
        }

        // The recorded jumper.
        GameObject npc = Make("NPC", null, typeof(Animator), typeof(NPCTest));
        npc.GetComponent<Animator>().runtimeAnimatorController = Clips.For;
        // The NPC's animator is set now; Placeholders skips fields that are already non-null, so
        // it is kept.
        Set(npc.GetComponent<NPCTest>(), new Dictionary<string, object> { ["anim"] = npc.GetComponent<Animator>() });
        npc.transform.SetPositionAndRotation(new Vector3(591.01f, 141.9003f, 3601.83f), new Quaternion(0f, 0.7f, 0f, 0.7f));

        // The joysticks and the ball.
        GameObject fixedStick = Joystick<FixedJoystick>("fixedJoystick", canvas, 150, 150);
        // The floating and dynamic sticks are not stored, because nothing is wired to them. Only
        // the fixed stick (walking) and the variable stick (the ball) get references.
        Joystick<FloatingJoystick>("floatingJoystick", canvas, 500, 150);
        Joystick<DynamicJoystick>("dynamicJoystick", canvas, 850, 150);
        GameObject variableStick = Joystick<VariableJoystick>("variableJoystick", canvas, 1200, 150);
        GameObject ball = Make("ball", null, typeof(Rigidbody), typeof(JoystickPlayerExample));

        // The references that matter.
        Set(player.GetComponent<playerScript>(), new Dictionary<string, object>
        {
            ["HeadingScript"] = heading, ["pcConfigMenu"] = menu, ["CamScript"] = cam, ["AltiScript"] = alti,
            ["pRendererScript"] = player, ["CanopyScript"] = player, ["recordForAI"] = player, ["groundDetector"] = groundDetector,
            ["sfxScript"] = sounds, ["walkJoystick"] = fixedStick.GetComponent<Joystick>(), ["anim"] = player.GetComponent<Animator>(),
            ["controller"] = controller,
        });
        Set(player.GetComponent<canopyScript>(), new Dictionary<string, object>
        {
            ["AltiScript"] = alti, ["controller"] = controller, ["anim"] = player.GetComponent<Animator>(),
        });
        Set(player.GetComponent<playerRendererScript>(), new Dictionary<string, object>
        {
            ["trees"] = trees, ["wsGatesObj"] = wsGates, ["PlayerScript"] = player, ["configScript"] = menu, ["altiScript"] = alti,
        });
        Set(player.GetComponent<canopyColliderHandler>(), new Dictionary<string, object>
        {
            ["player"] = player, ["baseBoneMain"] = baseBoneMain, ["skyBoneMain"] = skyBoneMain,
        });
        Set(player.GetComponent<teleportScript>(), new Dictionary<string, object> { ["player"] = player });
        Set(player.GetComponent<RecordForAI>(), new Dictionary<string, object> { ["player"] = player });
        Set(groundDetector.GetComponent<groundDetectorScript>(), new Dictionary<string, object> { ["groundDetectorCube"] = groundDetectorCube });
        Set(cam.GetComponent<camScript>(), new Dictionary<string, object>
        {
            ["player"] = player, ["playerTarget"] = playerTarget, ["ragdollTarget"] = ragdollTarget, ["pcConfigMenu"] = menu,
            ["canopyScript"] = player, ["alti"] = alti, ["frontWalkCube"] = frontWalkCube, ["backWalkCube"] = backWalkCube,
        });
        Set(alti.GetComponent<altiScript>(), new Dictionary<string, object>
        {
            ["player"] = p, ["ground"] = ground, ["aglCube"] = aglCube, ["laserCube"] = laserCube,
        });
        Set(heading.GetComponent<headingScript>(), new Dictionary<string, object> { ["PlayerScript"] = player });
        Set(menu.GetComponent<playerConfig>(), new Dictionary<string, object>
        {
            ["PlayerScript"] = player, ["AltiScript"] = alti, ["canopyScript"] = player, ["CamScript"] = cam, ["canopyBone"] = baseBoneMain,
        });
        Set(menu.GetComponent<waypointScript>(), new Dictionary<string, object> { ["player"] = player, ["playerConfigScript"] = menu });
        Set(rigMaster.GetComponent<rigMasterScript>(), new Dictionary<string, object> { ["playerScript"] = player, ["rendererScript"] = player });
        Set(container.GetComponent<containerScript>(), new Dictionary<string, object>
        {
            ["rigMaster"] = rigMaster, ["anim"] = container.GetComponent<Animator>(),
        });
        Set(blade.gameObject.AddComponent<hazardCollisionScript>(), new Dictionary<string, object> { ["player"] = player });
        Set(ball.GetComponent<JoystickPlayerExample>(), new Dictionary<string, object>
        {
            ["speed"] = 10f, ["variableJoystick"] = variableStick.GetComponent<VariableJoystick>(), ["rb"] = ball.GetComponent<Rigidbody>(),
        });
        for (int i = 0; i < 7; i++)
        {
            // Make added the AudioSource before the race type, so the last component is the race
            // script.
            MonoBehaviour race = (MonoBehaviour)races[i].GetComponents().Last();
            var refs = new Dictionary<string, object> { ["player"] = player, ["soundManager"] = races[i].GetComponent<AudioSource>() };
            // Each race gets references to the other six under the keys wsRace1 to wsRace7,
            // leaving out its own number.
            for (int j = 0; j < 7; j++) { if (j != i) { refs["wsRace" + (j + 1)] = races[j]; } }
            Type collision = Type.GetType("wingsuitRace" + (i + 1) + "Collision, Assembly-CSharp");
            // Gate names and keys count from 1 while gates[i] counts from 0, so gate1 stands at
            // gates[i][0]. Race i + 1 has exactly as many gates as gates[i] lists.
            for (int g = 1; g <= gates[i].Length; g++)
            {
                // Each gate is a 60 × 60 × 10 trigger under its race's object, placed in world
                // space.
                BoxCollider gate = Box("race" + (i + 1) + "gate" + g, gates[i][g - 1], new Vector3(60, 60, 10), true, races[i].transform);
                // Each gate's collision script points back to its own race only.
                Set((MonoBehaviour)gate.gameObject.AddComponent(collision), new Dictionary<string, object> { ["wsRace" + (i + 1)] = races[i] });
                refs["gate" + g] = gate.gameObject;
            }
            Set(race, refs);
        }

        // Every other serialized field gets a blank placeholder: the jumper's are its children,
        // the menus' are under the canvas.
        foreach (Component c in PlayerLoop.GameObjects.SelectMany(g => g.GetComponents()).ToList())
        {
            if (c is MonoBehaviour mb)
            {
                // Placeholders for the menus and joysticks go under the canvas. Those for every
                // other behaviour go under the behaviour's own object.
                Transform parent = mb is playerConfig || mb is waypointScript || mb is global::Joystick ? canvas.transform : mb.transform;
                Placeholders(mb, parent);
            }
        }
        // Nest runs after the placeholders exist, because the objects it regroups are mostly
        // placeholders named after their fields.
        foreach (Transform holder in new[] { p, canvas.transform, npc.transform }) { Nest(holder); }

        // Hidden in the scene file until the game shows them: the packed canopies (the NPC's too)
        // and the wingsuit limbs (their clips show them), the menus' pop-up panels and the exits
        // menu's save and name pages (their buttons open them), and the phone panels (the phone build
        // shows them).
        playerRendererScript gear = player.GetComponent<playerRendererScript>();
        playerConfig config = menu.GetComponent<playerConfig>();
        waypointScript exitsMenu = menu.GetComponent<waypointScript>();
        // This must follow Nest: the canopy parts are by then children of allCanopy, so hiding
        // allCanopy hides them too.
        foreach (GameObject hidden in new[] { gear.allCanopy, gear.ninecell_AllCanopy, gear.wsLimbs, npc.GetComponent<NPCTest>().allCanopy, config.ui_Config, config.ui_waypoint,
            config.ui_laser, config.ui_landed, config.ui_controls, config.ui_quality, exitsMenu.saveLocation, exitsMenu.nameLocation,
            config.uiMob_onExit, config.uiMob_freefall, config.uiMob_wstrack, config.uiMob_canopyLT, config.uiMob_canopy }) { hidden.SetActive(false); }
        // The laser readout is on the laser panel.
        alti.GetComponent<altiScript>().altiLaser.transform.parent = config.ui_laser.transform;
    }

    // The art's own hierarchy: gear colours under their master, canopy parts under their group,
    // menu tabs, sub-dropdowns and buttons under their panels.
    static readonly Dictionary<string, string> groups = new Dictionary<string, string>
    {
        ["bridle"] = "allCanopy", ["pc"] = "allCanopy", ["canopy"] = "allCanopy", ["slider"] = "allCanopy",
        ["lines"] = "allCanopy", ["risers"] = "allCanopy", ["ui_playerConfig"] = "ui_Config",
        ["ui_playerConfig_setup"] = "ui_playerConfig", ["ui_playerConfig_player"] = "ui_playerConfig", ["ui_playerConfig_rig"] = "ui_playerConfig",
        ["ui_qwerty"] = "ui_controls", ["ui_azerty"] = "ui_controls", ["repackButton"] = "ui_landed",
        ["loadLocation"] = "ui_waypoint", ["saveLocation"] = "ui_waypoint", ["nameLocation"] = "ui_waypoint", ["inputText"] = "nameLocation",
    };

    /// <summary>
    /// Nest works on one level only: a snapshot of the holder's direct children. Each child's group
    /// comes from the table, then from name patterns, and last from a sibling named prefix +
    /// "Master". For example, a child "xBlue" next to "xMaster" goes under xMaster. Chains such as
    /// inputText, nameLocation and ui_waypoint all resolve, because every link is a sibling in the
    /// same snapshot.
    /// </summary>
    static void Nest(Transform holder)
    {
        List<Transform> children = holder.Children().ToList();
        foreach (Transform child in children)
        {
            string name = child.name;
            // The name rules are tried in order and the first match decides. Substring removes the
            // six letters of "Master", and the m != name test keeps a master from matching itself.
            string group = groups.TryGetValue(name, out string g) ? g
                : name.EndsWith("DDgo") || name.EndsWith("DDGo") ? "ui_playerConfig"
                : name.EndsWith("TextSave") ? "saveLocation"
                : name.StartsWith("L") && name.EndsWith("Text") ? "loadLocation"
                : name.StartsWith("ninecell_") ? "ninecell_AllCanopy"
                : children.Select(m => m.name).FirstOrDefault(m => m != name && m.EndsWith("Master") && name.StartsWith(m.Substring(0, m.Length - 6)));
            // The parent must be a sibling in the same snapshot. A null group, or a group with no
            // sibling of that name, leaves the child where it is.
            Transform parent = children.FirstOrDefault(t => t.name == group && t != child);
            if (parent != null) { child.parent = parent; }
        }
    }

    static GameObject Local(GameObject go, float x, float y, float z)
    {
        // The position is local, so it is relative to the parent given to Make.
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    // A canopy rig: a trigger well above the jumper that strikes whatever it meets.
    static GameObject CanopyBones(string name, Transform parent, GameObject player)
    {
        GameObject rig = Make(name, parent);
        BoxCollider bone = Make(name + "Collider", rig.transform).AddComponent<BoxCollider>();
        // The collider sits 6 m above the rig's origin as a 3 × 3 m trigger, 1 m thick.
        Local(bone.gameObject, 0, 6, 0);
        bone.size = new Vector3(3, 1, 3);
        bone.isTrigger = true;
        Set(bone.gameObject.AddComponent<canopyCollisionScript>(), new Dictionary<string, object> { ["player"] = player });
        return rig;
    }

    /// <summary>
    /// Inside Scene the name Joystick refers to this method, so the type has to be written as
    /// global::Joystick.
    /// </summary>
    static GameObject Joystick<T>(string name, GameObject canvas, float x, float y) where T : global::Joystick
    {
        GameObject stick = Make(name, canvas.transform);
        stick.AddComponent<RectTransform>().anchoredPosition = new Vector2(x, y);
        GameObject background = Make(name + "Background", stick.transform);
        RectTransform rect = background.AddComponent<RectTransform>();
        // The stick is placed by anchoredPosition in canvas units. Its 200 × 200 background is a
        // child object, which Game.Show finds by the name suffix "Background".
        rect.sizeDelta = new Vector2(200, 200);
        Set(stick.AddComponent<T>(), new Dictionary<string, object> { ["background"] = rect });
        return stick;
    }

    /// <summary>
    /// The type must derive from MonoBehaviour, or the loop never reaches its stop. Fields of the
    /// most derived class come first, then those of each base class; DeclaredOnly lets each level
    /// report its own private fields.
    /// </summary>
    static IEnumerable<FieldInfo> Serialized(Type type)
    {
        for (Type t = type; t != typeof(MonoBehaviour); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // A field counts as serialized if it is public or marked with SerializeField.
                if (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) { yield return f; }
            }
        }
    }

    public static void Set(MonoBehaviour mb, Dictionary<string, object> values)
    {
        foreach (var v in values)
        {
            // First takes the earliest field with that name, so a derived class's field wins over
            // a base class field of the same name. A key that names no serialized field makes
            // First throw.
            Serialized(mb.GetType()).First(f => f.Name == v.Key).SetValue(mb, v.Value);
        }
    }

    static void Placeholders(MonoBehaviour mb, Transform parent)
    {
        foreach (FieldInfo f in Serialized(mb.GetType()))
        {
            // Only fields that are null are filled, so references set by Set are kept. Value-type
            // fields are never null and are left alone.
            if (f.GetValue(mb) != null) { continue; }
            Type t = f.FieldType;
            object value = null;
            if (t == typeof(GameObject))
            {
                // A GameObject placeholder carries a SkinnedMeshRenderer, which makes it appear in
                // the renderer-based gear lists printed by Game.Show.
                value = Make(f.Name, parent, typeof(SkinnedMeshRenderer));
            }
            else if (typeof(Component).IsAssignableFrom(t))
            {
                // A field of a component type gets a new object, named after the field, that
                // carries a component of that exact type.
                value = Make(f.Name, parent).AddComponent(t);
            }
            else if (t == typeof(Material))
            {
                value = new Material(f.Name);
            }
            else if (t == typeof(AudioClip))
            {
                value = new AudioClip(f.Name);
            }
            else if (t.IsArray)
            {
                // An array field gets an empty array of its element type. Any other type, such as
                // a string, stays null.
                value = Array.CreateInstance(t.GetElementType(), 0);
            }
            f.SetValue(mb, value);
        }
    }
}
