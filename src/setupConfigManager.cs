/*
 * Holds the player's setup choices and twelve named saved poses in one object that survives scene
 * loads, reached through the static instance. Awake makes the first copy the shared one and sets
 * the default location names, rollRange and the disclaimer flag; Start then fills in a default
 * position and heading for each of the twelve slots and turns qKeyboard on. Other scripts read and
 * overwrite these fields: the rig script reads pcConfiguration, and the waypoint menu stores the
 * player's pose and a typed name into a numbered slot and later moves the player back to it.
 */
using UnityEngine;

//Use to place exits into skydirve while maintaining settings across loading scenes
public class setupConfigManager : MonoBehaviour
{
    /// <summary>
    /// Set to the first copy that runs Awake; the other scripts in this document reach all settings
    /// through it.
    /// </summary>
    public static setupConfigManager instance;
    //Player Configuration
    public int pcConfiguration = 0;
    //suit configuration
    public int suitConfiguration = 0;
    //helmet configuration
    public int helmetType = 0;
    public int helmet_notecType = 0;
    public int helmet_fireflyType = 0;
    public int helmet_d3Type = 0;
    public int helmet_dieselType = 0;
    //eyewear configuration
    public int eyewearType = 0;
    public int eyewear_sunglassesType = 0;
    public int eyewear_skiType = 0;
    public int eyewear_skyType = 0;
    public int eyewear_spitfireType = 0;
    //altimeter configuration
    public int altiType = 0;
    public int alti_analogType = 0;
    public int alti_digitalType = 0;
    //camera configuration
    public int cameraType = 0;
    //slider configuration
    public int sliderConfiguration = 0;
    //canopy configuration
    public int canopyType = 0;
    public int resCanopyType = 0;
    //combat rig configuration
    public int rigType = 0;
    public int mutantTornadoID = 0;
    public int serpentusFangID = 0;
    public int vulcanCompNemID = 0;
    public int mutantTsunamiID= 0;
    public int horizontalSniperID = 0;
    public int clothingID = 0;
    public int wsID = 0;
    //spawn type
    public int spawnType = 0;
    //keyboard type
    public bool qKeyboard;
    //benchmark configuration
    public int treeCount = 0;
    public int drawDist = 0;
    public int wsGates = 0;
    public int rollRange;
    public bool hasSeenDisclaimer = false;
    public Vector3 lastPlayerPosition;
    public Quaternion lastPlayerRotation;
    public Vector3 currentPlayerPosition;
    public Quaternion currentPlayerRotation;

    /// <summary>
    /// Twelve slots: positionN and rotationN are the world pose of slot N, given defaults in Start
    /// and overwritten by waypointScript.setLocationN.
    /// </summary>
    public Vector3 position1;
    public Quaternion rotation1;
    public Vector3 position2;
    public Quaternion rotation2;
    public Vector3 position3;
    public Quaternion rotation3;
    public Vector3 position4;
    public Quaternion rotation4;
    public Vector3 position5;
    public Quaternion rotation5;
    public Vector3 position6;
    public Quaternion rotation6;
    public Vector3 position7;
    public Quaternion rotation7;
    public Vector3 position8;
    public Quaternion rotation8;
    public Vector3 position9;
    public Quaternion rotation9;
    public Vector3 position10;
    public Quaternion rotation10;
    public Vector3 position11;
    public Quaternion rotation11;
    public Vector3 position12;
    public Quaternion rotation12;

    /// <summary>
    /// locationN is the display name of slot N, given in Awake and replaced by the text typed in
    /// waypointScript.nameExit.
    /// </summary>
    public string location1;
    public string location2;
    public string location3;
    public string location4;
    public string location5;
    public string location6;
    public string location7;
    public string location8;
    public string location9;
    public string location10;
    public string location11;
    public string location12;

    /// <summary>
    /// Awake runs before Start, so every slot has a name before it has a default pose.
    /// </summary>
    void Awake()
    {
        //creates settings manager that is carried into battlefield but destroys extra setting managers
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            // Destroy takes effect at the end of the frame, so the rest of Awake still runs on the
            // extra copy, but it only touches that copy's own fields.
            Destroy(gameObject);
        }
        // Keeps the object alive across scene loads; without it the settings would be lost at the
        // next load.
        DontDestroyOnLoad(gameObject);

        location1 = "Mt. Sendit High Peak";
        location2 = "Mt. Sendit SE Peak";
        location3 = "East Nose";
        location4 = "Roadrunners";
        location5 = "Mt. Sendit Dam Wall";
        location6 = "Larry's Ledge";
        location7 = "Highway 1";
        location8 = "Wind Turbine";
        location9 = "The Bowl";
        location10 = "Pleasant Creek";
        location11 = "MLTV Tower";
        location12 = "Skyvan Hop n Pop";
        rollRange = 1;
        hasSeenDisclaimer = false;
    }

    /// <summary>
    /// The instance persists, so Start runs on it once and these defaults do not overwrite poses
    /// saved later in the session.
    /// </summary>
    void Start()
    {
        //setting waypoint values.

            position1 = new Vector3(1784.807f, 2026.080f, 9478.485f);
            // A pure yaw: the player faces 180 degrees about the vertical axis with no pitch or
            // roll.
            rotation1 = Quaternion.Euler(0, 180, 0);

            position2 = new Vector3(1656.729f, 1937.430f, 9289.622f);
            rotation2 = Quaternion.Euler(0, 180, 0);

            position3 = new Vector3(864.067f, 1547.835f, 8954.281f);
            rotation3 = Quaternion.Euler(0, 250, 0);

            position4 = new Vector3(1262.071f, 1160.030f, 8619.131f);
            rotation4 = Quaternion.Euler(0, 90, 0);

            position5 = new Vector3(1780.86f, 573.43f, 7776.08f);
            rotation5 = Quaternion.Euler(0, 180, 0);

            position6 = new Vector3(1111.849f, 1507.080f, 9022.345f);
            rotation6 = Quaternion.Euler(0, 145, 0);

            position7 = new Vector3(1794.687f, 1403.010f, 8815.142f);
            rotation7 = Quaternion.Euler(0, 170, 0);

            position8 = new Vector3(3610.746f, 675.440f, 7878.650f);
            rotation8 = Quaternion.Euler(0, 220, 0);

            position9 = new Vector3(1949.000f, 1695.850f, 9151.010f);
            rotation9 = Quaternion.Euler(0, 154, 0);

            position10 = new Vector3(1826.472f, 203.53f, 7315.111f);
            rotation10 = Quaternion.Euler(0, 240, 0);

            position11 = new Vector3(2199.19f, 218.16f, 6777.824f);
            rotation11 = Quaternion.Euler(0, 20, 0);
            //position12 is high over highway 1 to insure no spawn kills
            position12 = new Vector3(995.2294f, 1629.282f, 5583.418f);
            rotation12 = Quaternion.Euler(0, -90, 0);
        
        
        qKeyboard = true;
    }
}
