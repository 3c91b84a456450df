/*
 * Moves a player character through a whole jump as a state machine stepped once per physics tick:
 * walking or skiing on the ground, exiting, freefall, aerial rotation, tracking or wingsuit
 * flight, deployment, opening, canopy flight, landing and ragdoll. Each FixedUpdate first copies
 * flight and canopy values into on-screen Text readouts and sets animator flags from
 * setupConfigManager's suit and pc configuration. It then runs the switch case for moveState,
 * which moves the CharacterController and may choose the next state. Public methods such as
 * jumped, isFalling, hasOpening, togglePop, hasCutaway and the line-twist setters change moveState
 * outside the step, and delayed Invoke calls schedule some transitions. Canopy steering, opening
 * behaviour and landing limits live in canopyScript, reached by method names that join a control
 * prefix to the main or reserve canopy type number, while currentMovement carries vertical speed
 * from one step to the next.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start fetches the Animator and CharacterController with GetComponent, so both must sit on the
/// same GameObject as this component; the Rigidbody arrays, Text readouts and script GameObjects
/// are assigned by reference instead.
/// </summary>
public class playerScript : MonoBehaviour {
    /// <summary>
    /// Phases of the jump. FixedUpdate's switch has a case for every member listed here, and its
    /// default branch does nothing, so a new member needs its own case before it has any effect.
    /// </summary>
    public enum MoveState
    {
        paused,
        walk,
        ski,
        isJumping,
        jumped,
        malFreefall,
        freefall,
        aerial,
        track,
        aerialToTrack,
        wingsuit,
        deployed, // Enter parachute at this point.
        opening,
        canopy,
        landed,
        ragdoll
    }

    /// <summary>
    /// Current phase. Each physics step runs only the matching switch case, and many cases assign a
    /// new value, so the next step runs a different branch; the public methods below also write it
    /// at any time.
    /// </summary>
    public MoveState moveState;
    /// <summary>
    /// Freefall reads its body-position, hand-pose and deployment keys only while this is true;
    /// canTransition sets it back to true and clears the pose flags.
    /// </summary>
    private bool canTrans = true;
    /// <summary>
    /// In the aerial state, true lets input drive the pitch and roll rates; the track and deploy
    /// keys set it false, after which both rates ease back toward zero.
    /// </summary>
    private bool canRotate = true;
    /// <summary>
    /// Exit push for the jumped state, in units per second along local forward (h) and up (v). Walk
    /// sets 3 and 1.2, running sets 5 and 0.5, skiing sets h to half the ski speed, and freefall
    /// then decays h to zero; the V fields are SmoothDamp velocity refs.
    /// </summary>
    private float hSeperation;
    private float hSeperationV;
    private float vSeperation;
    private float vSeperationV;
    /// <summary>
    /// Body orientation in freefall: 1 after the flat key combination, 2 head up, 3 head down, 4
    /// track. It picks the settled freefall speed (8 when it is 1, otherwise 12) and the remote
    /// deploy from the config menu works only when it is 1.
    /// </summary>
    private int flightOrientation = 1;
    public bool hasJumped;
    public bool hasLanded;
    /// <summary>
    /// Shared speed value: walk sets 150 or 800, and freefall sets it from the exit delay. The same
    /// field feeds both branches, so its value on entering a state is whatever the previous state
    /// left.
    /// </summary>
    public float moveSpeed;
    private float smoothMoveSpeed;
    private float turnSpeed;
    public float walking;
    public float turning;
    /// <summary>
    /// Smoothed freefall velocities and their SmoothDamp refs: forward and side speeds in units per
    /// second, and a yaw increment in degrees applied by transform.Rotate each step.
    /// </summary>
    private float currentForwardSpeed;
    private float currentSideSpeed;
    /// <summary>
    /// In freefall this is added to the yaw every step, so it acts as degrees per step;
    /// resetPlayerRotation uses the same value as an absolute yaw angle.
    /// </summary>
    private float currentRotationY;
    public float rotateSpeedY;
    private float forwardV;
    private float sideV;
    private float rotV;



    // Aerial Control
    private float aerialX;
    private float aerialXV;
    private float aerialZ;
    private float aerialZV;
    private float aerialRotationSpeedX;
    private float aerialRotationSpeedZ;
    /// <summary>
    /// Yaw offset for track and wingsuit. Each step it is added to the current yaw, so it turns the
    /// body by that many degrees per step, and it also sets the bank angle.
    /// </summary>
    private float smoothTrackTurn;
    private float smoothTrackTurnTarget;
    private float smoothTrackTurnV;
    public float trackRotX;
    private float trackRotXV;
    /// <summary>
    /// Smoothed pitch in track and wingsuit. It sets the body's X rotation, feeds trackBoost, and
    /// chooses the camera height band.
    /// </summary>
    public float currentTrackRotX;
    private float targetTrackRotX;
    /// <summary>
    /// Forward speed actually applied in track and wingsuit, eased toward trackSpeed plus
    /// trackBoost.
    /// </summary>
    public float trackSpeedSmooth;
    private float trackSpeed;
    private float trackSpeedV;
    private float targetTrackTurn;
    private float zRotationTurn;
    /// <summary>
    /// Extra forward speed earned by pitching down past 20 degrees and lost when flatter; clamped
    /// to 0..20 in track and 0..80 in wingsuit.
    /// </summary>
    private float trackBoost;
    /// <summary>
    /// Vertical velocity used in track and wingsuit once the exit delay passes 5 s; track sets it
    /// outright, while wingsuit moves it by 5 per step inside -3550..-1550.
    /// </summary>
    private float wsGravity;
    public Animator anim;
    private float animHorz;
    private float animHorzV;
    private float animTurn;
    private float animTurnV;
    private float animVert;
    private float animVertV;
    private float smoothToFlatX;
    private float smoothToFlatXV;
    private float smoothToFlatZ;
    private float smoothToFlatZV;
    /// <summary>
    /// Set when deployment starts from track or wingsuit, so the deployed state keeps moving
    /// forward and uses the stored gravity instead of accumulating fall speed.
    /// </summary>
    public bool isTrackingDeployment;
    /// <summary>
    /// Forward speed and vertical velocity captured at the moment of a tracking or wingsuit
    /// deployment; the deployed state eases the speed to zero and uses the gravity value as a fixed
    /// vertical velocity.
    /// </summary>
    private float trackSpeedOnDeployment;
    private float trackSpeedOnDeploymentV;
    private float trackingGravityOnDeployment;
    /// <summary>
    /// Opening-phase values: smoothGravity is the downward speed eased toward
    /// canopyScript.openingGravity, and canopyGravityV is its SmoothDamp velocity ref.
    /// </summary>
    private float smoothOpening;
    private float smoothOpeningV;
    private float canopyGravity;
    private float smoothGravity;
    /// <summary>
    /// SmoothDamp time in seconds for the opening gravity; deployed sets it to 0.3 or 0.5 from the
    /// slider configuration, or 3 on rigType 1, and malFreefall sets 0.3.
    /// </summary>
    public float slowDown;
    private float smoothCanopySpeed;
    private float canopyGravityV;
    public GameObject HeadingScript;
    /// <summary>
    /// Off-heading yaw rate from headingScript, copied in each deployed step and decayed to zero
    /// during opening.
    /// </summary>
    public float offHeadingAmount;
    private float offHeadingTime;
    private float offHeadingAmountSmoothV;
    /// <summary>
    /// Makes the heading rolls happen once: the first deployed step rolls and sets it, and later
    /// deployed steps skip the roll.
    /// </summary>
    private bool hasRolledForHeading;
    public bool isJumpingForRig;
    /// <summary>
    /// Moves the player in every walking, airborne and canopy state; height and radius are shrunk
    /// to 0.1 in track and wingsuit, 0.2 when deployed, and set to 2.3 high for opening.
    /// </summary>
    public CharacterController controller;
    /// <summary>
    /// Velocity vector passed to controller.Move after multiplying by the step time. Airborne
    /// states keep its y between steps so gravity builds up, and each case rewrites x and z as it
    /// needs.
    /// </summary>
    public Vector3 currentMovement;
    public GameObject pcConfigMenu;
    public GameObject CamScript;
    public GameObject AltiScript;
    public GameObject pRendererScript;
    public GameObject CanopyScript;

    public GameObject recordForAI;
    /// <summary>
    /// Forward slide speed after landing: the canopy state sets it to 8 each step, and the landed
    /// state eases it to zero.
    /// </summary>
    public float smoothLanding;
    private float smoothLandingV;
    /// <summary>
    /// Exit delay in seconds, copied from the altimeter timer every step; it scales freefall and
    /// track speeds, the air sound volume and the deployment animation choice.
    /// </summary>
    public float delay;
    public bool hasCanopyCollision;
    public bool isSkydive;

    /// <summary>
    /// Sets up the walking state: SetRagdoll(true) here makes the body parts kinematic and turns
    /// the Animator and CharacterController on, so the animation drives the character; passing
    /// false later switches to physics ragdoll.
    /// </summary>
    void Start()
    {
        anim = GetComponent<Animator>();
        controller = GetComponent<CharacterController>();
        moveState = MoveState.walk;
        // Requests 60 frames per second from Unity; the physics step that runs FixedUpdate has its
        // own fixed rate.
        Application.targetFrameRate = 60;
        SetRagdoll(true);
        isSkydive = false;
        // Resets the per-jump flags so the impact sound can play once, deployment starts without
        // carried track speed, the main canopy is used and walk places the player on its first
        // step.
        impactNotPlayed = true;
        isTrackingDeployment = false;
        isReserveCanopy = false;
        checkedForPos = false;
    }

    /// <summary>
    /// Automatic reserve activation: it acts only when rigType is 1, stopping the altimeter timer,
    /// dropping into malFreefall with the "aad" animation, and marking the reserve so later canopy
    /// input calls the res-prefixed methods. Freefall, aerial and track call it every step while
    /// the altitude reads below 182; after the first call the state is malFreefall, which does not
    /// call it.
    /// </summary>
    public void fireAAD()
    {
        if (setupConfigManager.instance.rigType == 1)
        {
            AltiScript.GetComponent<altiScript>().timerActive = false;
            moveState = MoveState.malFreefall;
            anim.SetBool("aad", true);
            canopyState = 0;
            isReserveCanopy = true;
        }
    }

     /// <summary>
     /// Plays the opening sound and hands control to the opening state, which eases the fall speed
     /// toward the canopy's opening values.
     /// </summary>
     public void hasOpening()
    {
        sfxScript.GetComponent<playerSounds>().sfxBaseOpeningSD.Play();
        moveState = MoveState.opening;
    }

    /// <summary>
    /// Plays the toggle sound and enters full canopy flight.
    /// </summary>
    public void togglePop()
    {
        sfxScript.GetComponent<playerSounds>().sfxTogglePop.Play();
        moveState = MoveState.canopy;
    }

    /// <summary>
    /// Plays the impact sound and clears impactNotPlayed, which stops the ragdoll state from
    /// queueing this method again and from applying its nudge.
    /// </summary>
    public void playImpact()
    {
        sfxScript.GetComponent<playerSounds>().sfxTerminalImpact.Play();
        impactNotPlayed = false;
        Debug.Log("PlayImpact");
    }

    /// <summary>
    /// Levels pitch and roll at once while keeping the heading, then drops into malFreefall, where
    /// the reserve can be pulled.
    /// </summary>
    public void hasCutaway()
    {
        moveState = MoveState.malFreefall;
        transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y, 0);
    }

    public void hasHighSpeedMal()
    {
        moveState = MoveState.malFreefall;
    }

    /// <summary>
    /// Sends harness steering to canopyScript by method name: the prefix picks left, right or reset
    /// and the suffix is the main or reserve canopy type number. For example, canopyType 1 with the
    /// left arrow held calls "leftHarness1". Left is checked first, so holding both arrows counts
    /// as left, and holding neither resets the harness every step.
    /// </summary>
    public void harnessInput()
    {
        if (!isReserveCanopy)
        {
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                // Invoke with a zero delay calls the named method on the canopyScript component
                // through Unity's by-name scheduling, so that component must have a method with
                // this exact joined name.
                CanopyScript.GetComponent<canopyScript>().Invoke("leftHarness" + setupConfigManager.instance.canopyType.ToString(), 0f);
            }
            else if (Input.GetKey(KeyCode.RightArrow))
            {
                CanopyScript.GetComponent<canopyScript>().Invoke("rightHarness" + setupConfigManager.instance.canopyType.ToString(), 0f);
            }
            else
            {
                CanopyScript.GetComponent<canopyScript>().Invoke("resetHarness" + setupConfigManager.instance.canopyType.ToString(), 0f);
            }
        }
        else if (isReserveCanopy)
        {
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                CanopyScript.GetComponent<canopyScript>().Invoke("resLeftHarness" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
            }
            else if (Input.GetKey(KeyCode.RightArrow))
            {
                CanopyScript.GetComponent<canopyScript>().Invoke("resRightHarness" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
            }
            else
            {
                CanopyScript.GetComponent<canopyScript>().Invoke("resResetHarness" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
            }
        }
    }

    public void isFlatFromExit()
    {
        // Sets the flat pose flag directly; freefall's shift+left combination sets the same flag.
        anim.SetBool("flat", true);
    }

    /// <summary>
    /// Holds the character in place: the isJumping state moves by a zero vector until jumped or
    /// another state change arrives.
    /// </summary>
    public void isJumping()
    {
        moveState = MoveState.isJumping;
    }

    /// <summary>
    /// Starts the exit push, and chooses the exit camera by pcConfiguration: values below 3 use
    /// hasJumped, and 3 and above use hasJumpedUnp.
    /// </summary>
    public void jumped()
    {
        isJumpingForRig = true;
        moveState = MoveState.jumped;
        if (setupConfigManager.instance.pcConfiguration < 3)
        {
            CamScript.GetComponent<camScript>().camState = camScript.CamState.hasJumped;
        }
        else
        {
            CamScript.GetComponent<camScript>().camState = camScript.CamState.hasJumpedUnp;
        }
    }

    /// <summary>
    /// Enters canopy flight with canopyState left as it is.
    /// </summary>
    public void hasCanopy()
    {
        moveState = MoveState.canopy;
    }
     /// <summary>
     /// canopyState 1 and 2 make the canopy step run the line-twist methods in place of steering,
     /// and landing with either value goes straight to ragdoll.
     /// </summary>
     public void hasLTModerate()
    {
        canopyState = 1;
        moveState = MoveState.canopy;
    }
    public void hasLTSevere()
    {
        canopyState = 2;
        moveState = MoveState.canopy;
    }
    /// <summary>
    /// Returns canopy steering to normal by clearing the line-twist state; moveState is unchanged.
    /// </summary>
    public void clearLT()
    {
        canopyState = 0;
    }

    /// <summary>
    /// Chooses the airborne state after exit. With suit 0 or 1, pc configuration 0 or 2 gives
    /// freefall, 1 gives aerial and any value above 2 gives deployed; suit 2 gives wingsuit. Any
    /// other combination, such as a negative pc configuration, leaves moveState unchanged.
    /// </summary>
    public void isFalling()
    {
        if (setupConfigManager.instance.suitConfiguration == 0 || setupConfigManager.instance.suitConfiguration == 1)
        {
            if (setupConfigManager.instance.pcConfiguration == 0)
            {
                moveState = MoveState.freefall;
            }
            else if (setupConfigManager.instance.pcConfiguration == 1)
            {
                moveState = MoveState.aerial;
            }
            else if (setupConfigManager.instance.pcConfiguration == 2)
            {
                moveState = MoveState.freefall;
            }
            else if (setupConfigManager.instance.pcConfiguration > 2)
            {
                moveState = MoveState.deployed;
            }
        }
        else if (setupConfigManager.instance.suitConfiguration == 2) { moveState = MoveState.wingsuit; }
    }

    /// <summary>
    /// Clears every body-position and hand-deploy flag so the animator can leave those poses, and
    /// re-enables the freefall transition keys.
    /// </summary>
    public void canTransition()
    {
        canTrans = true;
        anim.SetBool("flat", false); 
        anim.SetBool("track", false);
        anim.SetBool("huL", false);
        anim.SetBool("huR", false);
        anim.SetBool("hdL", false);
        anim.SetBool("hdR", false);
        anim.SetBool("LHD", false);
        anim.SetBool("RHD", false);
        anim.SetBool("2HD", false);
    }

    /// <summary>
    /// Called by name through Invoke 0.5 s after the deploy key in the aerial state, so the deploy
    /// animation starts before the deployed physics takes over.
    /// </summary>
    public void aerialDeployDelay()
    {
        moveState = MoveState.deployed;
    }

    /// <summary>
    /// Called by name through Invoke 0.5 s after the track keys in the aerial state; aerialToTrack
    /// then levels the body before goToTrack.
    /// </summary>
    public void aerialToTrackDelay()
    {
        moveState = MoveState.aerialToTrack;
    }

    /// <summary>
    /// Called by name 1.5 s after aerialToTrack queues it.
    /// </summary>
    public void goToTrack()
    {
        moveState = MoveState.track;
    }

    /// <summary>
    /// Switches between animation and ragdoll: true makes every body Rigidbody kinematic and
    /// enables the Animator and CharacterController; false lets the bodies fall under physics and
    /// turns both off. Suit 2 uses the wingsuit body array, suits 0 and 1 the normal one, and any
    /// other value changes nothing.
    /// </summary>
    public void SetRagdoll(bool ragVal)
    {
        if (setupConfigManager.instance.suitConfiguration == 0 || setupConfigManager.instance.suitConfiguration == 1)
        {
            for (int i = 0; i < playerParts.Length; i++)
            {
                playerParts[i].isKinematic = ragVal;
            }
            anim.enabled = ragVal;
            controller.enabled = ragVal;
        }
        else if (setupConfigManager.instance.suitConfiguration == 2)
        {
            for (int i = 0; i < wsPlayerParts.Length; i++)
            {
                wsPlayerParts[i].isKinematic = ragVal;
            }
            anim.enabled = ragVal;
            controller.enabled = ragVal;
        }
    }

    /// <summary>
    /// Sets pitch and roll to zero and uses currentRotationY as the absolute heading.
    /// </summary>
    public void resetPlayerRotation()
    {
        transform.rotation = Quaternion.Euler(0, currentRotationY, 0);
    }

    /// <summary>
    /// Drops the wingsuit exit-dive target to zero; the wingsuit state queues this call, and its
    /// dive offset then eases back out.
    /// </summary>
    public void resetWSDiveAmount()
    {
        wsExitDiveAmount = 0f;
    }

    /// <summary>
    /// Places the player at spawn: spawnType 1 restores the last saved position and rotation, 2
    /// uses the current stored pair, and any other value leaves the transform as it is.
    /// checkedForPos is set in every case, so walk runs this only on its first step.
    /// </summary>
    private void setPos()
    {
        if (setupConfigManager.instance.spawnType == 1)
        {
            transform.SetPositionAndRotation(setupConfigManager.instance.lastPlayerPosition, setupConfigManager.instance.lastPlayerRotation);
        }
        else if (setupConfigManager.instance.spawnType == 2)
        {
            transform.SetPositionAndRotation(setupConfigManager.instance.currentPlayerPosition, setupConfigManager.instance.currentPlayerRotation);
        }
        checkedForPos = true;
    }

    /// <summary>
    /// Supplies isFalling while walking and isSkiFalling while skiing; either one sends the player
    /// into the air.
    /// </summary>
    public GameObject groundDetector;
    /// <summary>
    /// On-screen readouts refreshed every physics step from the flight fields and canopyScript; the
    /// landed state turns smoothSpeed or cSGrav red to show which limit caused a ragdoll.
    /// </summary>
    public Text wsSpeed;
    public Text wsTotal;
    public Text wsRotX;
    public Text wsBoost;
    public Text wsGrav;
    public Text dive;
    public Text toggle;
    public Text canopySpeed;
    public Text smoothSpeed;
    public Text swing;
    public Text cGrav;
    public Text cSGrav;
    public Text cSlowLand;
    public Text cFastLand;
    public Text cHeavyLand;
    public Text openingSpeed;
    public Text openingGravity;
    /// <summary>
    /// True until playImpact runs; the ragdoll state checks it to queue the impact sound and nudge
    /// the body only before that.
    /// </summary>
    public bool impactNotPlayed = true;
    /// <summary>
    /// Body rigidbodies toggled by SetRagdoll, one array for suits 0 and 1 and one for the
    /// wingsuit.
    /// </summary>
    public Rigidbody[] playerParts;
    public Rigidbody[] wsPlayerParts;
    public GameObject sfxScript;
    public ParticleSystem blood;
    public bool hasCanopyInput;
    /// <summary>
    /// 0 for normal flight, 1 for moderate and 2 for severe line twists; fireAAD and the reserve
    /// pull reset it to 0.
    /// </summary>
    public int canopyState;
    public bool isSkydiveCanopy;
    /// <summary>
    /// Set by fireAAD or the reserve pull; harnessInput, opening and canopy flight then call the
    /// res-prefixed canopyScript methods with resCanopyType instead of canopyType.
    /// </summary>
    public bool isReserveCanopy;
    /// <summary>
    /// Wingsuit exit-dive pitch added to currentTrackRotX: wsExitDive eases toward
    /// wsExitDiveAmount, which the jumped state sets to 89 and resetWSDiveAmount sets to 0.
    /// </summary>
    private float wsExitDive;
    private float wsExitDiveV;
    private float wsExitDiveAmount;
    /// <summary>
    /// Pitch actually applied in the wingsuit, the tracked pitch plus the exit dive; it also drives
    /// the wingsuit boost.
    /// </summary>
    private float totalTrackRotX;
    private float smoothTrackTurnSpeed;
    /// <summary>
    /// Camera framing chosen each step by the track, wingsuit and canopy branches, from fixed bands
    /// or from canopyScript's per-control distance and height fields.
    /// </summary>
    public float cameraHeight;
    public float cameraDistance;
    /// <summary>
    /// Ski speed eased toward topSkiSpeed, which the ski case sets to 25.
    /// </summary>
    private float currentSkiSpeed;
    private float currentSkiSpeedV;
    private float topSkiSpeed;
    /// <summary>
    /// Copied from setupConfigManager every step. It picks the axis set ("Vertical"/"Horizontal" or
    /// "azVertical"/"azHorizontal") and the key letters for left, forward and front-riser controls,
    /// such as A and W or Q and Z.
    /// </summary>
    public bool qKeyboard;

    /// <summary>
    /// Freestyle pose state under canopy, flipped by each F press.
    /// </summary>
    public bool isBlindy;
    public bool checkedForPos;

    /// <summary>
    /// Runs once per physics step. Inside FixedUpdate Unity returns the fixed step from
    /// Time.deltaTime, so the mixed uses of deltaTime and fixedDeltaTime below are the same value;
    /// the worked numbers below assume a 0.02 s step. Smoothing times written as N * Time.deltaTime
    /// are N steps long, for example 50 * 0.02 = 1 s.
    /// </summary>
    private void FixedUpdate()
    {
        qKeyboard = setupConfigManager.instance.qKeyboard;
        // Refreshed before the switch so every branch compares against this step's timer value.
        delay = AltiScript.GetComponent<altiScript>().delayTimer;
        // "F1" formats with one decimal place, so 12.345 shows as "12.3".
        wsSpeed.text = trackSpeed.ToString("F1");
        wsBoost.text = trackBoost.ToString("F1");
        wsTotal.text = trackSpeedSmooth.ToString("F1");
        wsRotX.text = currentTrackRotX.ToString("F1");
        wsGrav.text = wsGravity.ToString("F1");
        // These readouts fetch canopyScript with GetComponent on every line, every step, including
        // the walking and freefall states.
        dive.text = CanopyScript.GetComponent<canopyScript>().smoothDive.ToString("F1");
        swing.text = CanopyScript.GetComponent<canopyScript>().smoothSwing.ToString("F1");
        toggle.text = CanopyScript.GetComponent<canopyScript>().smoothToggle.ToString("F1");
        canopySpeed.text = CanopyScript.GetComponent<canopyScript>().canopySpeed.ToString("F1");
        smoothSpeed.text = CanopyScript.GetComponent<canopyScript>().smoothCanopySpeed.ToString("F1");
        cGrav.text = CanopyScript.GetComponent<canopyScript>().canopyGravity.ToString("F1");
        cSGrav.text = CanopyScript.GetComponent<canopyScript>().smoothGravity.ToString("F1");
        cFastLand.text = CanopyScript.GetComponent<canopyScript>().fastLand.ToString("F1");
        cSlowLand.text = CanopyScript.GetComponent<canopyScript>().slowLand.ToString("F1");
        cHeavyLand.text = CanopyScript.GetComponent<canopyScript>().heavyLand.ToString("F1");
        openingSpeed.text = CanopyScript.GetComponent<canopyScript>().openingSpeed.ToString("F1");
        openingGravity.text = CanopyScript.GetComponent<canopyScript>().openingGravity.ToString("F1");

        // Suit 0 and 1 both use the slick animation set and suit 2 uses the wingsuit set; any
        // other value leaves the flags as they were.
        if (setupConfigManager.instance.suitConfiguration == 0)
        {
            anim.SetBool("isWS", false);
            anim.SetBool("isSlick", true);
        }
        if (setupConfigManager.instance.suitConfiguration == 1)
        {
            anim.SetBool("isWS", false);
            anim.SetBool("isSlick", true);
        }
        if (setupConfigManager.instance.suitConfiguration == 2)
        {
            anim.SetBool("isWS", true);
            anim.SetBool("isSlick", false);
        }

        // One block per pc configuration from 0 to 6, each setting all seven flags. Most raise a
        // single flag, but 3 raises isStowed and isStatic and 5 raises isUnp and isTard; values
        // outside 0..6 keep the previous flags.
        if (setupConfigManager.instance.pcConfiguration == 0)
        {
            anim.SetBool("isStowed", true);
            anim.SetBool("isAerial", false);
            anim.SetBool("isHH", false);
            anim.SetBool("isUnp", false);
            anim.SetBool("isTard", false);
            anim.SetBool("isStatic", false);
            anim.SetBool("isTweener", false);
        }
        if (setupConfigManager.instance.pcConfiguration == 1)
        {
            anim.SetBool("isStowed", false);
            anim.SetBool("isAerial", true);
            anim.SetBool("isHH", false);
            anim.SetBool("isUnp", false);
            anim.SetBool("isTard", false);
            anim.SetBool("isStatic", false);
            anim.SetBool("isTweener", false);
        }
        if (setupConfigManager.instance.pcConfiguration == 2)
        {
            anim.SetBool("isStowed", false);
            anim.SetBool("isAerial", false);
            anim.SetBool("isHH", true);
            anim.SetBool("isUnp", false);
            anim.SetBool("isTard", false);
            anim.SetBool("isStatic", false);
            anim.SetBool("isTweener", false);
        }
        if (setupConfigManager.instance.pcConfiguration == 3)
        {
            anim.SetBool("isStowed", true);
            anim.SetBool("isAerial", false);
            anim.SetBool("isHH", false);
            anim.SetBool("isUnp", false);
            anim.SetBool("isTard", false);
            anim.SetBool("isStatic", true);
            anim.SetBool("isTweener", false);
        }
        if (setupConfigManager.instance.pcConfiguration == 4)
        {
            anim.SetBool("isStowed", false);
            anim.SetBool("isAerial", false);
            anim.SetBool("isHH", false);
            anim.SetBool("isUnp", true);
            anim.SetBool("isTard", false);
            anim.SetBool("isStatic", false);
            anim.SetBool("isTweener", false);
        }
        if (setupConfigManager.instance.pcConfiguration == 5)
        {
            anim.SetBool("isStowed", false);
            anim.SetBool("isAerial", false);
            anim.SetBool("isHH", false);
            anim.SetBool("isUnp", true);
            anim.SetBool("isTard", true);
            anim.SetBool("isStatic", false);
            anim.SetBool("isTweener", false);
        }
        if (setupConfigManager.instance.pcConfiguration == 6)
        {
            anim.SetBool("isStowed", false);
            anim.SetBool("isAerial", false);
            anim.SetBool("isHH", false);
            anim.SetBool("isUnp", false);
            anim.SetBool("isTard", false);
            anim.SetBool("isStatic", false);
            anim.SetBool("isTweener", true);
        }

        switch (moveState)
        {
            default: break;
            // Paused holds the locomotion blend at zero and only passes the slider setting to the
            // animator; nothing moves the controller.
            case MoveState.paused:
                {
                    anim.SetFloat("Vertical", 0);
                    anim.SetFloat("Horizontal", 0);
                    anim.SetBool("isRunning", false);
                    anim.SetInteger("sliderConfig", setupConfigManager.instance.sliderConfiguration);
                    break;
                }
            case MoveState.walk:
                {
                    // The first walk step only applies the spawn position, so input and movement
                    // start on the second step.
                    if (!checkedForPos)
                    {
                        setPos();
                    }
                    else
                    {
                        if (qKeyboard)
                        {
                            // The keyboard axis and the on-screen joystick are added together, so
                            // either one can drive walking and turning.
                            walking = Input.GetAxis("Vertical") + walkJoystick.Vertical;
                            turning = Input.GetAxis("Horizontal") + walkJoystick.Horizontal;
                        }
                        else if (!qKeyboard)
                        {
                            walking = Input.GetAxis("azVertical") + walkJoystick.Vertical;
                            turning = Input.GetAxis("azHorizontal") + walkJoystick.Horizontal;
                        }

                        anim.SetFloat("Vertical", walking);
                        anim.SetFloat("Horizontal", turning);

                        // The forward part is multiplied by the step time here and again in Move.
                        // For example, walking 1 at moveSpeed 150 with a 0.02 s step gives z = 3
                        // and a move of 0.06 per step (3 units per second), while y = -9.5 moves
                        // 0.19 down per step.
                        currentMovement = new Vector3(0, -9.5f, (walking * moveSpeed) * Time.deltaTime);
                        // Converts the local forward and down vector into world space before Move,
                        // so walking follows the character's heading.
                        currentMovement = transform.TransformDirection(currentMovement);
                        controller.Move(currentMovement * Time.deltaTime);

                        // turning times turnSpeed is degrees per step; at 1.5 with full input that
                        // is 75 degrees per second at a 0.02 s step.
                        transform.Rotate(0, turning * turnSpeed, 0);

                        // Running needs forward input above 0.1, left shift, and a non-wingsuit
                        // suit. It raises the speed and lowers the turn rate, and it sets the exit
                        // push the jumped state will use: 5 forward and 0.5 up, against 3 and 1.2
                        // when walking.
                        if (walking > 0.1 && Input.GetKey(KeyCode.LeftShift) && setupConfigManager.instance.suitConfiguration < 2)
                        {
                            moveSpeed = 800;
                            turnSpeed = 0.25f;
                            anim.SetBool("isRunning", true);
                            hSeperation = 5;
                            vSeperation = 0.5f;
                        }
                        else
                        {
                            moveSpeed = 150;
                            turnSpeed = 1.5f;
                            anim.SetBool("isRunning", false);
                            hSeperation = 3;
                            vSeperation = 1.2f;
                        }

                        // Walking off an edge: the state is set to isJumping and then replaced by
                        // the branch for pc configuration 0 to 6, where 3 to 6 also fire the jump
                        // animation. Any other configuration value stays in isJumping.
                        if (groundDetector.GetComponent<groundDetectorScript>().isFalling)
                        {
                            anim.SetTrigger("fallOff");
                            moveState = MoveState.isJumping;
                            Debug.Log("hasFallen");
                            hasJumped = true;
                            if (setupConfigManager.instance.pcConfiguration == 0)
                            {
                                moveState = MoveState.freefall;
                            }
                            else if (setupConfigManager.instance.pcConfiguration == 1)
                            {
                                moveState = MoveState.aerial;
                            }
                            else if (setupConfigManager.instance.pcConfiguration == 2)
                            {
                                moveState = MoveState.freefall;
                            }
                            else if (setupConfigManager.instance.pcConfiguration == 3)
                            {
                                moveState = MoveState.freefall;
                                anim.SetTrigger("jump");
                                hasJumped = true;
                            }
                            else if (setupConfigManager.instance.pcConfiguration == 4)
                            {
                                moveState = MoveState.freefall;
                                anim.SetTrigger("jump");
                                hasJumped = true;
                            }
                            else if (setupConfigManager.instance.pcConfiguration == 5)
                            {
                                moveState = MoveState.freefall;
                                anim.SetTrigger("jump");
                                hasJumped = true;
                            }
                            else if (setupConfigManager.instance.pcConfiguration == 6)
                            {
                                moveState = MoveState.freefall;
                                anim.SetTrigger("jump");
                                hasJumped = true;
                            }
                        }

                        // A space press or the config menu's jumped flag starts the jump
                        // animation; the state then waits in isJumping until jumped is called.
                        if (Input.GetKeyDown(KeyCode.Space) || pcConfigMenu.GetComponent<playerConfig>().jumped)
                        {
                            moveState = MoveState.isJumping;
                            anim.SetTrigger("jump");
                            hasJumped = true;
                        }

                        if (Input.GetKeyDown(KeyCode.I))
                        {
                            moveState = MoveState.ski;
                        }
                    }
                    break;
                }
            case MoveState.ski:
                {
                    // Skiing sets the ski camera every step.
                    CamScript.GetComponent<camScript>().camState = camScript.CamState.ski;
                    turning = Input.GetAxis("Horizontal") * 0.5f;
                    // Eases the ski speed toward the target with a 1 s smoothing time at a 0.02 s
                    // step, reaching 25 units per second once settled.
                    currentSkiSpeed = Mathf.SmoothDamp(currentSkiSpeed, topSkiSpeed, ref currentSkiSpeedV, 50 * Time.deltaTime);
                    topSkiSpeed = 25f;

                    // Gravity accumulates in currentMovement each step and is passed through Move,
                    // so the controller still collides with the slope.
                    currentMovement += new Vector3(0, -9f * Time.fixedDeltaTime, 0);
                    currentMovement = transform.TransformDirection(currentMovement);
                    controller.Move(currentMovement * Time.deltaTime);

                    // Ski turning uses half the horizontal axis, scaled by whatever turnSpeed
                    // walking last set.
                    transform.Rotate(0, turning * turnSpeed, 0);

                    // Forward ski motion is written straight to the transform, so it bypasses the
                    // CharacterController's collision checks.
                    transform.position += transform.forward * currentSkiSpeed * Time.deltaTime;

                    // Leaving the slope sends the skier into the exit push state, which starts the
                    // altimeter timer.
                    if(groundDetector.GetComponent<groundDetectorScript>().isSkiFalling)
                    {
                        anim.SetTrigger("fallOff");
                        moveState = MoveState.jumped;
                    }

                    // Makes the exit push scale with ski speed: at 25 units per second the jumped
                    // state pushes forward at 12.5.
                    hSeperation = currentSkiSpeed * 0.5f;
                    break;
                }
            case MoveState.isJumping:
                {
                    // A zero move keeps the controller in place while the jump animation plays.
                    currentMovement = new Vector3(0, 0, 0);
                    currentMovement = transform.TransformDirection(currentMovement);
                    controller.Move(currentMovement * Time.deltaTime);
                    break;
                }
            case MoveState.jumped:
                {
                    // Starts the wind sound once and keeps it playing; the freefall states later
                    // set its volume from the delay.
                    if (!sfxScript.GetComponent<playerSounds>().sfxAir.isPlaying) { sfxScript.GetComponent<playerSounds>().sfxAir.Play(); }
                    AltiScript.GetComponent<altiScript>().timerActive = true;
                    // Pushes the character along its local forward and up axes at hSeperation and
                    // vSeperation units per second, for example 3 forward and 1.2 up after a
                    // walking exit.
                    currentMovement = new Vector3(0, vSeperation, hSeperation);
                    currentMovement = transform.TransformDirection(currentMovement);
                    controller.Move(currentMovement * Time.deltaTime);

                    // Shift with up or down sets a head-up or head-down pose already during the
                    // exit.
                    if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.UpArrow))
                    {
                        anim.SetBool("huL", true);
                    }
                    if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.DownArrow))
                    {
                        anim.SetBool("hdL", true);
                    }

                    // Space during the exit deploys at once with the dep0 animation.
                    if (Input.GetKeyDown(KeyCode.Space))
                    {
                        anim.SetTrigger("dep0");
                        moveState = MoveState.deployed;
                    }
                    // Rewritten every exit step so the wingsuit state starts with an 89-degree
                    // dive target.
                    wsExitDiveAmount = 89;
                    break;
                }
            case MoveState.freefall:
                {
                    // The wind volume grows with the delay and is capped at 1: a delay of 1.5 s
                    // gives 0.5, and 3 s or more gives full volume.
                    sfxScript.GetComponent<playerSounds>().sfxAir.volume = delay / 3;
                    if (sfxScript.GetComponent<playerSounds>().sfxAir.volume > 1) { sfxScript.GetComponent<playerSounds>().sfxAir.volume = 1; }
                    if (flightOrientation == 1)
                    {
                        // Speeds ramp with the exit delay for the first 10 s unless isSkydive is
                        // set; for example delay 5 gives moveSpeed 6 and a turn scale of 0.5.
                        // After that they settle at 8 when flat and 12 in other orientations, with
                        // a turn scale of 1.
                        if (!isSkydive && delay < 10f)
                        {
                            moveSpeed = delay * 1.2f;
                            rotateSpeedY = delay * 0.1f;
                        }
                        else
                        {
                            moveSpeed = 8f;
                            rotateSpeedY = 1;
                        }
                        
                    }
                    else
                    {
                        if(!isSkydive && delay < 10f)
                        {
                            moveSpeed = delay * 1.2f;
                            rotateSpeedY = delay * 0.1f;
                        }
                        else
                        {
                            moveSpeed = 12f;
                            rotateSpeedY = 1;
                        }
                        
                    }
                    
                    // The test uses signed speeds, so any backward or leftward speed also counts
                    // as below 3; while it holds, turning is three times faster.
                    if (currentForwardSpeed < 3 && currentSideSpeed < 3) { rotateSpeedY *= 3; }
                    smoothMoveSpeed = 10f;
                    if (qKeyboard)
                    {
                        // Input scales the target speed, and the 10-step smoothing time gives 0.2
                        // s at a 0.02 s step.
                        currentForwardSpeed = Mathf.SmoothDamp(currentForwardSpeed, Input.GetAxis("Vertical") * (moveSpeed), ref forwardV, smoothMoveSpeed * Time.deltaTime);
                        currentSideSpeed = Mathf.SmoothDamp(currentSideSpeed, Input.GetAxis("Horizontal") * (moveSpeed), ref sideV, smoothMoveSpeed * Time.deltaTime);
                    }
                    else if (!qKeyboard)
                    {
                        currentForwardSpeed = Mathf.SmoothDamp(currentForwardSpeed, Input.GetAxis("azVertical") * (moveSpeed), ref forwardV, smoothMoveSpeed * Time.deltaTime);
                        currentSideSpeed = Mathf.SmoothDamp(currentSideSpeed, Input.GetAxis("azHorizontal") * (moveSpeed), ref sideV, smoothMoveSpeed * Time.deltaTime);
                    }

                    // Turning is eased toward the Turn axis times rotateSpeedY and applied at the
                    // Rotate below as degrees per step.
                    currentRotationY = Mathf.SmoothDampAngle(currentRotationY, Input.GetAxis("Turn") * rotateSpeedY, ref rotV, smoothMoveSpeed * Time.deltaTime);

                    // Keeps last step's y so gravity keeps building, while x and z come from the
                    // fresh smoothed speeds.
                    currentMovement = new Vector3(currentSideSpeed, currentMovement.y, currentForwardSpeed);
                    // The exit push fades with a fixed 5 s smoothing time, independent of the step
                    // length.
                    hSeperation = Mathf.SmoothDamp(hSeperation, 0, ref hSeperationV, 5);
                    currentMovement += new Vector3(0, 0, hSeperation);

                    transform.Rotate(0, currentRotationY, 0);
                    // The local speeds become world space here, so the vertical gravity below is
                    // added along world up.
                    currentMovement = transform.TransformDirection(currentMovement);
                    if (!controller.isGrounded)
                    {
                        // For the first 10 s of delay gravity accumulates at -9.5 per step-second;
                        // after that y is fixed at -3550 times the step, which is -71 at 0.02 s,
                        // or 1.42 units per step after Move's second multiplication.
                        if (AltiScript.GetComponent<altiScript>().delayTimer < 10)
                        {
                            currentMovement += new Vector3(0, (-9.5f * Time.fixedDeltaTime), 0);
                        }
                        else
                        {
                            currentMovement.y = -3550 * Time.fixedDeltaTime;
                        }
                    }
                    else
                    {
                        // Touching ground in freefall switches to ragdoll.
                        SetRagdoll(false);
                        moveState = MoveState.ragdoll;
                    }

                    // Below 182 on the altimeter the automatic reserve activation runs on each
                    // step until it changes the state.
                    if (AltiScript.GetComponent<altiScript>().currentHeightAMSL < 182)
                    {
                        fireAAD();
                    }

                    controller.Move(currentMovement * Time.deltaTime);
                    //Animation
                    if (qKeyboard)
                    {
                        // Animation inputs use a slower 25-step smoothing (0.5 s at 0.02) than the
                        // movement itself, and the Turn axis is added to the horizontal blend.
                        animHorz = Mathf.SmoothDamp(animHorz, Input.GetAxis("Horizontal"), ref animHorzV, 25 * Time.deltaTime);
                        animVert = Mathf.SmoothDamp(animVert, Input.GetAxis("Vertical"), ref animVertV, 25 * Time.deltaTime);
                    }
                    else if (!qKeyboard)
                    {
                        animHorz = Mathf.SmoothDamp(animHorz, Input.GetAxis("azHorizontal"), ref animHorzV, 25 * Time.deltaTime);
                        animVert = Mathf.SmoothDamp(animVert, Input.GetAxis("azVertical"), ref animVertV, 25 * Time.deltaTime);
                    }

                    animTurn = Mathf.SmoothDamp(animTurn, Input.GetAxis("Turn"), ref animTurnV, 25 * Time.deltaTime);
                    anim.SetFloat("Horizontal", animHorz + animTurn);
                    anim.SetFloat("Vertical", animVert);

                    if (canTrans)
                    {
                        // Shift plus an arrow picks the body position; shift+right leaves freefall
                        // for the track state at once.
                        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftArrow))
                        {
                            flightOrientation = 1;
                            anim.SetBool("flat", true);
                        }
                        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.RightArrow))
                        {
                            flightOrientation = 4;
                            moveState = MoveState.track;
                            anim.SetBool("track", true);
                        }
                        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.UpArrow))
                        {
                            flightOrientation = 2;
                            // Side speed above 0.3 picks the right-hand head-up or head-down
                            // variant, otherwise the left.
                            if (currentSideSpeed > 0.3f)
                            {
                                anim.SetBool("huR", true);
                            }
                            else
                            {
                                anim.SetBool("huL", true);
                            }
                        }
                        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.DownArrow))
                        {
                            flightOrientation = 3;
                            if (currentSideSpeed > 0.3f)
                            {
                                anim.SetBool("hdR", true);
                            }
                            else
                            {
                                anim.SetBool("hdL", true);
                            }
                        }
                        // E, R and T set the left, right and two-hand deploy poses while held.
                        if (Input.GetKey(KeyCode.E))
                        {
                            anim.SetBool("LHD", true);
                        }
                        if (Input.GetKey(KeyCode.R))
                        {
                            anim.SetBool("RHD", true);
                        }
                        if (Input.GetKey(KeyCode.T))
                        {
                            anim.SetBool("2HD", true);
                        }

                        // Space, or the config menu's deploy flag while flat, starts deployment.
                        // Skydive canopies use the single deploy trigger; otherwise the trigger is
                        // picked by delay, for example 0.5 s gives dep0 and 2.5 s gives dep2.
                        if (Input.GetKey(KeyCode.Space) || (pcConfigMenu.GetComponent<playerConfig>().deployed && flightOrientation == 1))
                        {
                            if (isSkydiveCanopy)
                            {
                                anim.SetBool("isSkydiveCanopy", true);
                                anim.SetTrigger("deploy");
                            }
                            else if (!isSkydiveCanopy)
                            {
                                if (delay < 1)
                                {
                                    anim.SetTrigger("dep0");
                                }
                                else if (delay < 2 && delay > 1)
                                {
                                    anim.SetTrigger("dep1");
                                }
                                else if (delay < 3 && delay > 2)
                                {
                                    anim.SetTrigger("dep2");
                                }
                                else if (delay < 4 && delay > 3)
                                {
                                    anim.SetTrigger("dep3");
                                }
                                else if (delay > 4)
                                {
                                    anim.SetTrigger("dep4");
                                }
                            }
                            
                            moveState = MoveState.deployed;
                        }
                    }

                    break;
                }
            case MoveState.malFreefall:
                {
                    // Pitch and roll are eased to level over 5 steps (0.1 s). SmoothDampAngle
                    // takes the shorter way round, so an angle of 350 rises to 360 rather than
                    // falling through 180.
                    smoothToFlatX = transform.eulerAngles.x;
                    smoothToFlatX = Mathf.SmoothDampAngle(smoothToFlatX, 0, ref smoothToFlatXV, 5f * Time.deltaTime);
                    smoothToFlatZ = transform.eulerAngles.z;
                    smoothToFlatZ = Mathf.SmoothDampAngle(smoothToFlatZ, 0, ref smoothToFlatZV, 5f * Time.deltaTime);
                    transform.rotation = Quaternion.Euler(smoothToFlatX, transform.eulerAngles.y, smoothToFlatZ);

                    // Horizontal motion is cut to zero while the vertical speed carries over.
                    currentMovement = new Vector3(0, currentMovement.y, 0);

                    // Gravity follows the freefall rules: accumulate for the first 10 s of delay,
                    // then a fixed -3550 times the step.
                    if (!controller.isGrounded)
                    {
                        if (AltiScript.GetComponent<altiScript>().delayTimer < 10)
                        {
                            currentMovement += new Vector3(0, (-9.5f * Time.deltaTime), 0);
                        }
                        else
                        {
                            currentMovement.y = -3550 * Time.deltaTime;
                        }
                    }
                    else
                    {
                        SetRagdoll(false);
                        moveState = MoveState.ragdoll;
                    }

                    // X holds the chop animation trigger during the malfunction.
                    if (Input.GetKey(KeyCode.X))
                    {
                        anim.SetTrigger("chop");
                    }

                    // Pulling the reserve marks it active and zeroes canopyScript's dive, turn,
                    // toggle, swing and speed values, so reserve flight starts from rest rather
                    // than from the main canopy's state.
                    if (Input.GetKey(KeyCode.Space))
                    {
                        anim.SetTrigger("pullReserve");
                        canopyState = 0;
                        isReserveCanopy = true;
                        CanopyScript.GetComponent<canopyScript>().totalDive = 0;
                        CanopyScript.GetComponent<canopyScript>().smoothTurn = 0;
                        CanopyScript.GetComponent<canopyScript>().smoothDive = 0;
                        CanopyScript.GetComponent<canopyScript>().smoothToggle = 0;
                        CanopyScript.GetComponent<canopyScript>().smoothSwing = 0;
                        CanopyScript.GetComponent<canopyScript>().smoothCanopySpeed = 0;
                    }
                    slowDown = 0.3f;
                    controller.Move(currentMovement * Time.deltaTime);
                    break;
                }
            case MoveState.aerial:
                {
                    // Same delay-based wind volume as freefall, reaching 1 at a 3 s delay.
                    sfxScript.GetComponent<playerSounds>().sfxAir.volume = delay / 3;
                    if (sfxScript.GetComponent<playerSounds>().sfxAir.volume > 1) { sfxScript.GetComponent<playerSounds>().sfxAir.volume = 1; }
                    CamScript.GetComponent<camScript>().camState = camScript.CamState.aerial;

                    // Holding a pitch key uses a 20-step smoothing time (0.4 s) and releasing it
                    // uses 50 steps (1 s), so the rotation responds faster than it settles.
                    if (Input.GetKey(KeyCode.W) | Input.GetKey(KeyCode.S) | Input.GetKey(KeyCode.Z))
                    {
                        aerialRotationSpeedX = 20f;
                    }
                    else
                    {
                        aerialRotationSpeedX = 50f;
                    }

                    if (Input.GetKey(KeyCode.LeftArrow) | Input.GetKey(KeyCode.RightArrow))
                    {
                        aerialRotationSpeedZ = 20f;
                    }
                    else
                    {
                        aerialRotationSpeedZ = 50f;
                    }

                    if (canRotate)
                    {
                        if (qKeyboard)
                        {
                            // Full input targets 400 degrees per second of pitch; the Turn axis
                            // does the same for roll below.
                            aerialX = Mathf.SmoothDamp(aerialX, Input.GetAxis("Vertical") * 400, ref aerialXV, aerialRotationSpeedX * Time.deltaTime);
                        }
                        else if (!qKeyboard)
                        {
                            aerialX = Mathf.SmoothDamp(aerialX, Input.GetAxis("azVertical") * 400, ref aerialXV, aerialRotationSpeedX * Time.deltaTime);
                        }
                        

                        aerialZ = Mathf.SmoothDamp(aerialZ, Input.GetAxis("Turn") * 400, ref aerialZV, aerialRotationSpeedZ * Time.deltaTime);
                    }
                    else if (!canRotate)
                    {
                        // Once rotation is locked for a track or deployment, both rates ease to
                        // zero over 500 steps (10 s at 0.02).
                        aerialX = Mathf.SmoothDamp(aerialX, 0, ref aerialXV, 500f * Time.deltaTime);
                        aerialZ = Mathf.SmoothDamp(aerialZ, 0, ref aerialZV, 500f * Time.deltaTime);
                    }

                    // Move uses the vertical speed left by the previous step, and the gravity
                    // below changes it for the next one.
                    controller.Move(currentMovement * Time.deltaTime);
                    // Rates are in degrees per second: aerialX at 400 turns 8 degrees per step at
                    // 0.02 s.
                    transform.Rotate(aerialX * Time.deltaTime, 0, aerialZ * Time.deltaTime);

                    if (!controller.isGrounded)
                    {
                        // Aerial gravity keeps accumulating with no switch to a fixed rate at 10
                        // s.
                        currentMovement.y -= 9.5f * Time.deltaTime;
                    }
                    else
                    {
                        SetRagdoll(false);
                        moveState = MoveState.ragdoll;
                    }

                    // Dividing by 400 maps the full rotation rate to a blend value of 1.
                    anim.SetFloat("Horizontal", aerialZ / 400);
                    anim.SetFloat("Vertical", aerialX / 400);

                    // Shift+right locks rotation, sets the track camera and queues
                    // aerialToTrackDelay 0.5 s later.
                    if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.RightArrow))
                    {
                        canRotate = false;
                        CamScript.GetComponent<camScript>().camState = camScript.CamState.track;
                        Invoke("aerialToTrackDelay", 0.5f);
                        anim.SetBool("track", true);
                    }

                    // Space locks rotation and queues the deployed state 0.5 s later. The
                    // animation follows the pitch rate: between -200 and 200 gives slowRot, 200 to
                    // 300 in either direction gives medRot, and anything else gives fastRot; for
                    // example aerialX 250 gives medRot. The delay then picks dep1 to dep4.
                    if (Input.GetKey(KeyCode.Space))
                    {
                        canRotate = false;
                        Invoke("aerialDeployDelay", 0.5f);
                        if (isSkydiveCanopy)
                        {
                            anim.SetBool("isSkydiveCanopy", true);
                            anim.SetTrigger("deploy");
                        }
                        else if (!isSkydiveCanopy)
                        {
                            if (aerialX > -200 && aerialX < 200)
                            {
                                anim.SetTrigger("slowRot");
                                if (delay < 2)
                                {
                                    anim.SetTrigger("dep1");
                                }
                                else if (delay > 2 && delay < 3)
                                {
                                    anim.SetTrigger("dep2");
                                }
                                else if (delay > 3 && delay < 4)
                                {
                                    anim.SetTrigger("dep3");
                                }
                                else if (delay > 4)
                                {
                                    anim.SetTrigger("dep4");
                                }
                            }
                            else if (aerialX < -200 && aerialX > -300 || aerialX > 200 && aerialX < 300)
                            {
                                anim.SetTrigger("medRot");
                                if (delay < 2)
                                {
                                    anim.SetTrigger("dep1");
                                }
                                else if (delay > 2 && delay < 3)
                                {
                                    anim.SetTrigger("dep2");
                                }
                                else if (delay > 3 && delay < 4)
                                {
                                    anim.SetTrigger("dep3");
                                }
                                else if (delay > 4)
                                {
                                    anim.SetTrigger("dep4");
                                }
                            }
                            else
                            {
                                anim.SetTrigger("fastRot");
                                if (delay < 2)
                                {
                                    anim.SetTrigger("dep1");
                                }
                                else if (delay > 2 && delay < 3)
                                {
                                    anim.SetTrigger("dep2");
                                }
                                else if (delay > 3 && delay < 4)
                                {
                                    anim.SetTrigger("dep3");
                                }
                                else if (delay > 4)
                                {
                                    anim.SetTrigger("dep4");
                                }
                            }
                        }
                    }

                    if (AltiScript.GetComponent<altiScript>().currentHeightAMSL < 182)
                    {
                        fireAAD();
                    }

                    break;
                }
            case MoveState.track:
                {
                    sfxScript.GetComponent<playerSounds>().sfxAir.volume = delay / 3;
                    if (sfxScript.GetComponent<playerSounds>().sfxAir.volume > 1) { sfxScript.GetComponent<playerSounds>().sfxAir.volume = 1; }
                    // Tracking shrinks the controller to 0.1 in height and radius.
                    controller.height = 0.1f;
                    controller.radius = 0.1f;
                    // Holding a turn key grows the turn target by 0.025 per step (1.25 after 1 s
                    // at 0.02); releasing it snaps the target back to 0.
                    if (qKeyboard)
                    {
                        if (Input.GetKey("a"))
                        {
                            smoothTrackTurnTarget -= 0.025f;
                        }
                        else if (Input.GetKey("d"))
                        {
                            smoothTrackTurnTarget += 0.025f;
                        }
                        else
                        {
                            smoothTrackTurnTarget = 0f;
                        }
                    }
                    else if (!qKeyboard)
                    {
                        if (Input.GetKey("q"))
                        {
                            smoothTrackTurnTarget -= 0.025f;
                        }
                        else if (Input.GetKey("d"))
                        {
                            smoothTrackTurnTarget += 0.025f;
                        }
                        else
                        {
                            smoothTrackTurnTarget = 0f;
                        }
                    }
                    
                    // S lowers and W or Z raises the pitch target by 0.35 per step, so 1 s of
                    // holding moves it 17.5 degrees, inside the -30..89 clamp below.
                    if (Input.GetKey("s"))
                    {
                        targetTrackRotX -= 0.35f;
                    }
                    else if (qKeyboard && Input.GetKey("w"))
                    {
                        targetTrackRotX += 0.35f;
                    }
                    else if (!qKeyboard && Input.GetKey("z"))
                    {
                        targetTrackRotX += 0.35f;
                    }

                    if (targetTrackRotX > 89)
                    {
                        targetTrackRotX = 89;
                    }
                    else if (targetTrackRotX < -30)
                    {
                        targetTrackRotX = -30;
                    }

                    // The tracking turn target may grow to ±90, but the clamp below holds the
                    // smoothed turn to ±5 after each step.
                    if(smoothTrackTurnTarget > 90)
                    {
                        smoothTrackTurnTarget = 90;
                    }else if(smoothTrackTurnTarget < -90)
                    {
                        smoothTrackTurnTarget = -90;
                    }

                    // Pitch follows its target closely, with a 3.5-step smoothing (0.07 s at
                    // 0.02), while the turn below uses 50 steps (1 s).
                    currentTrackRotX = Mathf.SmoothDamp(currentTrackRotX, targetTrackRotX, ref trackRotXV, 3.5f * Time.deltaTime);
                    smoothTrackTurn = Mathf.SmoothDamp(smoothTrackTurn, smoothTrackTurnTarget, ref smoothTrackTurnV, 50f * Time.deltaTime);
                    anim.SetFloat("Horizontal", smoothTrackTurn);
                    anim.SetFloat("Vertical", currentTrackRotX * 0.1f);

                    // Turn is added to the current yaw, so it acts as degrees per step, and bank
                    // is 50 times turn, clamped at ±89; for example turn 1 gives a 50-degree bank
                    // and turn 2 is clamped to 89.
                    targetTrackTurn = transform.eulerAngles.y + smoothTrackTurn;
                    zRotationTurn = smoothTrackTurn * 50;
                    if (zRotationTurn > 89)
                    {
                        zRotationTurn = 89;
                    }
                    else if (zRotationTurn < -89)
                    {
                        zRotationTurn = -89;
                    }

                    if (smoothTrackTurn > 5)
                    {
                        smoothTrackTurn = 5;
                    }
                    else if (smoothTrackTurn < -5)
                    {
                        smoothTrackTurn = -5;
                    }

                    // The body's rotation is set directly from the tracked pitch, the new yaw and
                    // the negated bank.
                    transform.rotation = Quaternion.Euler(currentTrackRotX, targetTrackTurn, -zRotationTurn);
                    // A target pitch below -5 uses speed 20 and gravity -3550; otherwise gravity
                    // is -3000 and speed grows with delay, at 8 per second below 2.5 s and 12 per
                    // second above, capped at 80. For example delay 5 gives 60 and delay 7 gives
                    // 84, clamped to 80.
                    if (targetTrackRotX < -5)
                    {
                        trackSpeed = 20;
                        wsGravity = -3550;
                    }
                    else
                    {
                        wsGravity = -3000;
                        if (AltiScript.GetComponent<altiScript>().delayTimer < 2.5f)
                        {
                            trackSpeed = AltiScript.GetComponent<altiScript>().delayTimer * 8;
                        }
                        else if (AltiScript.GetComponent<altiScript>().delayTimer > 2.5f)
                        {
                            trackSpeed = AltiScript.GetComponent<altiScript>().delayTimer * 12;
                        }

                        if (trackSpeed > 80)
                        {
                            trackSpeed = 80;
                        }
                    }

                    // Pitch above 20 adds 0.1 boost per step, 5 to 10 removes 0.05, and below 5
                    // removes 0.3; between 10 and 20 the boost holds.
                    if (currentTrackRotX > 20)
                    {
                        trackBoost += 0.1f;
                    }
                    else if (currentTrackRotX < 10 && currentTrackRotX > 5)
                    {
                        trackBoost -= 0.05f;
                    }
                    else if (currentTrackRotX < 5)
                    {
                        trackBoost -= 0.3f;
                    }

                    if (trackBoost > 20)
                    {
                        trackBoost = 20;
                    }
                    else if (trackBoost < 0)
                    {
                        trackBoost = 0;
                    }

                    // The first 5 s of delay accumulate gravity; after that y is wsGravity times
                    // the step, for example -3000 × 0.02 = -60, or 1.2 units down per step after
                    // Move.
                    if (!controller.isGrounded)
                    {
                        if (AltiScript.GetComponent<altiScript>().delayTimer < 5)
                        {
                            currentMovement += new Vector3(0, (-9.5f * Time.deltaTime), 0);
                        }
                        else
                        {
                            currentMovement.y = wsGravity * Time.deltaTime;
                        }
                    }
                    else
                    {
                        SetRagdoll(false);
                        moveState = MoveState.ragdoll;
                    }
                    // The applied speed eases toward speed plus boost over 150 steps (3 s at
                    // 0.02), so changes in pitch reach the speed gradually.
                    trackSpeedSmooth = Mathf.SmoothDamp(trackSpeedSmooth, trackSpeed + trackBoost, ref trackSpeedV, 150f * Time.fixedDeltaTime);

                    controller.Move(currentMovement * Time.deltaTime);

                    // Forward tracking motion is written to the transform directly, outside the
                    // CharacterController's collision checks.
                    transform.position += transform.forward * trackSpeedSmooth * Time.fixedDeltaTime;
                    
                    // Space stores the current speed plus boost and the gravity so the deployed
                    // state can carry the track into deployment.
                    if (Input.GetKey("space"))
                    {
                        trackSpeedOnDeployment = trackSpeed + trackBoost;
                        trackingGravityOnDeployment = wsGravity;
                        if (isSkydiveCanopy)
                        {
                            anim.SetBool("isSkydiveCanopy", true);
                        }
                        else if(!isSkydiveCanopy)
                        {
                            anim.SetBool("isSkydiveCanopy", false);
                        }
                        isTrackingDeployment = true;
                        CamScript.GetComponent<camScript>().camState = camScript.CamState.hasCanopy;
                        anim.SetTrigger("deploy");
                        moveState = MoveState.deployed;
                    }
                    // The automatic reserve check also runs while tracking.
                    if (AltiScript.GetComponent<altiScript>().currentHeightAMSL < 182)
                    {
                        fireAAD();
                    }
                    //Camera Settings
                    CamScript.GetComponent<camScript>().camState = camScript.CamState.track;
                    // Under 5 s of delay the camera sits 2 back and 5 below; later it sits 3 back
                    // with a height from pitch bands, for example pitch 45 gives -6 and above 60
                    // gives -8.
                    if(delay < 5)
                    {
                        cameraDistance = 2f;
                        cameraHeight = -5;
                    }
                    else
                    {
                        cameraDistance = 3f;
                        if(currentTrackRotX < -5)
                        {
                            cameraHeight = 1f;
                        }
                        else if(currentTrackRotX > -5 && currentTrackRotX < 0)
                        {
                            cameraHeight = -3f;
                        }
                        else if(currentTrackRotX > 0 && currentTrackRotX < 30)
                        {
                            cameraHeight = -4f;
                        }
                        else if (currentTrackRotX > 30 && currentTrackRotX < 60)
                        {
                            cameraHeight = -6f;
                        }
                        else if(currentTrackRotX > 60)
                        {
                            cameraHeight =-8f;
                        }
                    }
                    break;
                }
            case MoveState.aerialToTrack:
                {
                    //Camera Settings
                    sfxScript.GetComponent<playerSounds>().sfxAir.volume = delay / 3;
                    if (sfxScript.GetComponent<playerSounds>().sfxAir.volume > 1) { sfxScript.GetComponent<playerSounds>().sfxAir.volume = 1; }
                    CamScript.GetComponent<camScript>().camState = camScript.CamState.track;
                    // Levels pitch and roll over 50 steps (1 s at 0.02) before the track state
                    // takes over.
                    smoothToFlatX = transform.eulerAngles.x;
                    smoothToFlatX = Mathf.SmoothDampAngle(smoothToFlatX, 0, ref smoothToFlatXV, 50f * Time.deltaTime);
                    smoothToFlatZ = transform.eulerAngles.z;
                    smoothToFlatZ = Mathf.SmoothDampAngle(smoothToFlatZ, 0, ref smoothToFlatZV, 50f * Time.deltaTime);
                    transform.rotation = Quaternion.Euler(smoothToFlatX, transform.eulerAngles.y, smoothToFlatZ);

                    if (!controller.isGrounded)
                    {
                        // Gravity follows the freefall rules while the body levels: accumulate for
                        // the first 10 s of delay, then a fixed rate.
                        if (AltiScript.GetComponent<altiScript>().delayTimer < 10)
                        {
                            currentMovement += new Vector3(0, (-9.5f * Time.deltaTime), 0);
                        }
                        else
                        {
                            currentMovement.y = -3550 * Time.deltaTime;
                        }
                    }
                    else
                    {
                        SetRagdoll(false);
                        moveState = MoveState.ragdoll;
                    }

                    controller.Move(currentMovement * Time.deltaTime);
                    // This runs every step in this state, so goToTrack is queued only when none is
                    // waiting; the call switches to track 1.5 s after entry.
                    if (!IsInvoking("goToTrack")) { Invoke("goToTrack", 1.5f); }
                    break;
                }
            case MoveState.wingsuit:
                {
                    // Wingsuit flight uses the same delay-based wind volume and the small 0.1
                    // controller as tracking.
                    sfxScript.GetComponent<playerSounds>().sfxAir.volume = delay / 3;
                    if (sfxScript.GetComponent<playerSounds>().sfxAir.volume > 1) { sfxScript.GetComponent<playerSounds>().sfxAir.volume = 1; }
                    controller.height = 0.1f;
                    controller.radius = 0.1f;
                    // Turning grows the target by 0.065 per step, within ±5, with a 50-step
                    // smoothing time; on release the target drops to 0 and smooths back over 35
                    // steps.
                    if (Input.GetKey("a") && qKeyboard || Input.GetKey("q") && !qKeyboard)
                    {
                        smoothTrackTurnTarget -= 0.065f;
                        smoothTrackTurnSpeed = 50;
                    }
                    else if (Input.GetKey("d"))
                    {
                        smoothTrackTurnTarget += 0.065f;
                        smoothTrackTurnSpeed = 50;
                    }
                    else
                    {
                        smoothTrackTurnTarget = 0f;
                        smoothTrackTurnSpeed = 35;
                    }

                    // Pitch target steps and clamps match tracking: 0.35 per step within -30..89.
                    if (Input.GetKey("s"))
                    {
                        targetTrackRotX -= 0.35f;
                    }
                    else if (Input.GetKey("w") && qKeyboard || Input.GetKey("z") && !qKeyboard)
                    {
                        targetTrackRotX += 0.35f;
                    }

                    if (targetTrackRotX > 89)
                    {
                        targetTrackRotX = 89;
                    }
                    else if (targetTrackRotX < -30)
                    {
                        targetTrackRotX = -30;
                    }

                    if (smoothTrackTurnTarget > 5)
                    {
                        smoothTrackTurnTarget = 5;
                    }
                    else if (smoothTrackTurnTarget < -5)
                    {
                        smoothTrackTurnTarget = -5;
                    }
                    currentTrackRotX = Mathf.SmoothDamp(currentTrackRotX, targetTrackRotX, ref trackRotXV, 3.5f * Time.deltaTime);
                    smoothTrackTurn = Mathf.SmoothDamp(smoothTrackTurn, smoothTrackTurnTarget, ref smoothTrackTurnV, smoothTrackTurnSpeed * Time.deltaTime);
                    anim.SetFloat("Horizontal", smoothTrackTurn);

                    targetTrackTurn = transform.eulerAngles.y + smoothTrackTurn;
                    // Bank is 100 times the turn, twice the tracking factor, so turn 0.5 gives a
                    // 50-degree bank; the turn itself is then clamped to ±2 degrees per step.
                    zRotationTurn = smoothTrackTurn * 100;
                    if (zRotationTurn > 89)
                    {
                        zRotationTurn = 89;
                    }
                    else if (zRotationTurn < -89)
                    {
                        zRotationTurn = -89;
                    }

                    if (smoothTrackTurn > 2)
                    {
                        smoothTrackTurn = 2;
                    }
                    else if (smoothTrackTurn < -2)
                    {
                        smoothTrackTurn = -2;
                    }

                    // The pitch actually applied is the tracked pitch plus the exit dive.
                    // resetWSDiveAmount is queued on every wingsuit step with a 2 s delay, and
                    // once those calls run the dive target is 0 and the offset eases out over 150
                    // steps (3 s).
                    totalTrackRotX = currentTrackRotX + wsExitDive;
                    Invoke("resetWSDiveAmount", 2f);
                    wsExitDive = Mathf.SmoothDamp(wsExitDive, wsExitDiveAmount, ref wsExitDiveV, 150f * Time.deltaTime);
                    transform.rotation = Quaternion.Euler(totalTrackRotX, targetTrackTurn, -zRotationTurn);

                    if (targetTrackRotX < -5)
                    {
                        trackSpeed = 20;
                        // Diving (target pitch below -5) pulls gravity more negative by 5 per
                        // step. Flaring adds 5 per step, and the clamp below keeps the value
                        // between -3550 and -1550.
                        wsGravity -= 5f;
                    }
                    else
                    {
                        // Above -5 target pitch the speed grows with delay, at 8 per second below
                        // 1.5 s and 13 per second above, capped at 100; for example delay 6 gives
                        // 78 and delay 8 gives 104, clamped to 100.
                        wsGravity += 5f;
                        if (AltiScript.GetComponent<altiScript>().delayTimer < 1.5f)
                        {
                            trackSpeed = AltiScript.GetComponent<altiScript>().delayTimer * 8;
                        }
                        else if (AltiScript.GetComponent<altiScript>().delayTimer > 1.5f)
                        {
                            trackSpeed = AltiScript.GetComponent<altiScript>().delayTimer * 13;
                        }

                        if (trackSpeed > 100)
                        {
                            trackSpeed = 100;
                        }
                    }
                    if (wsGravity > -1550)
                    {
                        wsGravity = -1550;
                    }
                    else if (wsGravity < -3550)
                    {
                        wsGravity = -3550;
                    }

                    // Boost uses the combined pitch including the exit dive and may reach 80 here,
                    // against 20 in tracking.
                    if (totalTrackRotX > 20)
                    {
                        trackBoost += 0.1f;
                    }
                    else if (totalTrackRotX < 10 && totalTrackRotX > 5)
                    {
                        trackBoost -= 0.05f;
                    }
                    else if (totalTrackRotX < 5)
                    {
                        trackBoost -= 0.3f;
                    }

                    if (trackBoost > 80)
                    {
                        trackBoost = 80;
                    }
                    else if (trackBoost < 0)
                    {
                        trackBoost = 0;
                    }

                    // After 5 s of delay the vertical speed is wsGravity times the step, between
                    // -3550 and -1550; -1550 × 0.02 = -31.
                    if (!controller.isGrounded)
                    {
                        if (AltiScript.GetComponent<altiScript>().delayTimer < 5)
                        {
                            currentMovement += new Vector3(0, (-9.5f * Time.deltaTime), 0);
                        }
                        else
                        {
                            currentMovement.y = wsGravity * Time.deltaTime;
                        }
                    }
                    else
                    {
                        SetRagdoll(false);
                        moveState = MoveState.ragdoll;
                    }
                    // The applied speed eases toward speed plus boost over 150 steps, as in
                    // tracking.
                    trackSpeedSmooth = Mathf.SmoothDamp(trackSpeedSmooth, trackSpeed + trackBoost, ref trackSpeedV, 150f * Time.fixedDeltaTime);
                    controller.Move(currentMovement * Time.deltaTime);

                    transform.position += transform.forward * trackSpeedSmooth * Time.fixedDeltaTime;

                    // Deployment from the wingsuit stores the smoothed speed and the current
                    // gravity for the deployed state.
                    if (Input.GetKey("space"))
                    {
                        trackSpeedOnDeployment = trackSpeedSmooth;
                        trackingGravityOnDeployment = wsGravity;
                        isTrackingDeployment = true;
                        if (isSkydiveCanopy)
                        {
                            anim.SetBool("isSkydiveCanopy", true);
                        }
                        else if (!isSkydiveCanopy)
                        {
                            anim.SetBool("isSkydiveCanopy", false);
                        }
                        CamScript.GetComponent<camScript>().camState = camScript.CamState.hasCanopy;
                        anim.SetTrigger("deploy");
                        moveState = MoveState.deployed;
                    }

                    //Camera Settings
                    CamScript.GetComponent<camScript>().camState = camScript.CamState.track;
                    // Same camera logic as tracking with different heights per pitch band; for
                    // example pitch 45 gives -4 here against -6 when tracking.
                    if (delay < 5)
                    {
                        cameraDistance = 2f;
                        cameraHeight = -5;
                    }
                    else
                    {
                        cameraDistance = 3f;
                        if (currentTrackRotX < -5)
                        {
                            cameraHeight = 0.5f;
                        }
                        else if (currentTrackRotX > -5 && currentTrackRotX < 0)
                        {
                            cameraHeight = -1f;
                        }
                        else if (currentTrackRotX > 0 && currentTrackRotX < 30)
                        {
                            cameraHeight = -2f;
                        }
                        else if (currentTrackRotX > 30 && currentTrackRotX < 60)
                        {
                            cameraHeight = -4f;
                        }
                        else if (currentTrackRotX > 60)
                        {
                            cameraHeight = -6f;
                        }
                    }
                    break;
                }
            case MoveState.deployed:
                {
                    sfxScript.GetComponent<playerSounds>().sfxAir.volume = delay / 3;
                    if (sfxScript.GetComponent<playerSounds>().sfxAir.volume > 1) { sfxScript.GetComponent<playerSounds>().sfxAir.volume = 1; }
                    // Deployment sets a 0.2 controller, stops the altimeter timer and uses the
                    // deployment camera on every step in this state.
                    controller.height = 0.2f;
                    controller.radius = 0.2f;
                    AltiScript.GetComponent<altiScript>().timerActive = false;
                    CamScript.GetComponent<camScript>().camState = camScript.CamState.hasDeployment;

                    #region Slider
                    
                    // On rigType 0 the slider configuration sets the animator value and the
                    // opening smoothing time: 0 gives 0.3 s, 1 gives 0.5 s, and 2 gives 0.3 s and
                    // removes the slider from the renderer. rigType 1 uses 3 s.
                    if (setupConfigManager.instance.rigType == 0)
                    {
                        if (setupConfigManager.instance.sliderConfiguration == 0)
                        {
                            anim.SetInteger("sliderConfig", 0);
                            slowDown = 0.3f;
                        }
                        else if(setupConfigManager.instance.sliderConfiguration == 1)
                        {
                            anim.SetInteger("sliderConfig", 1);
                            slowDown = 0.5f;
                        }
                        else if (setupConfigManager.instance.sliderConfiguration == 2)
                        {
                            anim.SetInteger("sliderConfig", 0);
                            pRendererScript.GetComponent<playerRendererScript>().Invoke("removeSlider", 0f);
                            slowDown = 0.3f;
                        }
                    }
                    else if(setupConfigManager.instance.rigType == 1)
                    {
                        slowDown = 3f;
                    }

                    #endregion

                    if (hasRolledForHeading == false)
                    {
                        // Rolls the opening heading and its amount once; the flag keeps later
                        // deployed steps from rolling again.
                        HeadingScript.GetComponent<headingScript>().rollForHeading();
                        HeadingScript.GetComponent<headingScript>().rollForAmount();
                        hasRolledForHeading = true;
                    }

                    // Copies the rolled animation number, heading amount and decay time every
                    // step, so the opening state starts with the latest values.
                    anim.SetInteger("opening", HeadingScript.GetComponent<headingScript>().animNum);
                    offHeadingAmount = HeadingScript.GetComponent<headingScript>().offHeadingAmount;
                    offHeadingTime = HeadingScript.GetComponent<headingScript>().offHeadingTime;

                    AltiScript.GetComponent<altiScript>().timerActive = false;
                    // Eases the body to level over 20 steps (0.4 s at 0.02).
                    smoothToFlatX = transform.eulerAngles.x;
                    smoothToFlatX = Mathf.SmoothDampAngle(smoothToFlatX, 0, ref smoothToFlatXV, 20f * Time.deltaTime);
                    smoothToFlatZ = transform.eulerAngles.z;
                    smoothToFlatZ = Mathf.SmoothDampAngle(smoothToFlatZ, 0, ref smoothToFlatZV, 20f * Time.deltaTime);
                    transform.rotation = Quaternion.Euler(smoothToFlatX, transform.eulerAngles.y, smoothToFlatZ);

                    controller.Move(currentMovement * Time.deltaTime);
                    #region Ground Check
                    // Touching ground during deployment switches to ragdoll and leaves the case
                    // before any gravity update.
                    if (controller.isGrounded)
                    {
                        SetRagdoll(false);
                        moveState = MoveState.ragdoll;
                        break;
                    }

                    #endregion

                    #region Is Tracking Gravity Implementation
                    // After a tracking or wingsuit deployment the stored forward speed fades over
                    // 50 steps (1 s) while pushing the body forward, and the vertical speed is
                    // held at the stored gravity, for example -3000 × 0.02 = -60.
                    if (isTrackingDeployment)
                    {
                        trackSpeedOnDeployment = Mathf.SmoothDamp(trackSpeedOnDeployment, 0, ref trackSpeedOnDeploymentV, 50f * Time.fixedDeltaTime);


                        transform.position += transform.forward * trackSpeedOnDeployment * Time.fixedDeltaTime;

                        currentMovement.y = trackingGravityOnDeployment * Time.fixedDeltaTime;
                    }
                    else
                    {
                        // A deployment from freefall or the exit keeps accumulating ordinary
                        // gravity instead.
                        currentMovement += new Vector3(0, (-9.5f * Time.deltaTime), 0);
                    }
                    #endregion
                    break;
                }
                
            case MoveState.opening:
                {
                    // Tells the sound component to fade the wind toward silence.
                    sfxScript.GetComponent<playerSounds>().airToZero = true;
                    // Opening behaviour comes from canopyScript by name, for example
                    // "openingCharacteristics1" for main canopy type 1, or the res-prefixed method
                    // with the reserve type.
                    if (isReserveCanopy)
                    {
                        CanopyScript.GetComponent<canopyScript>().Invoke("resOpeningCharacteristics" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                    }
                    else
                    {
                        CanopyScript.GetComponent<canopyScript>().Invoke("openingCharacteristics" + setupConfigManager.instance.canopyType.ToString(), 0f);
                    }
                    CanopyScript.GetComponent<canopyScript>().setSpeedsFromOpening();
                    CamScript.GetComponent<camScript>().camState = camScript.CamState.hasDeployment;
                    // The controller grows to 2.3 high during the opening.
                    controller.height = 2.3f;
                    controller.radius = 0.2f;
                    // Seeds the fall speed from last step's vertical value. With a level body the
                    // yaw-only rotation below keeps y unchanged, so this reads back last step's
                    // eased value; on the first opening step it starts from the deployment fall
                    // speed.
                    smoothGravity = -currentMovement.y;
                    // The off-heading amount decays toward zero over a time that scales with
                    // offHeadingTime. The Rotate below uses it as a yaw rate in degrees per second.
                    offHeadingAmount = Mathf.SmoothDamp(offHeadingAmount, 0, ref offHeadingAmountSmoothV, offHeadingTime * Time.deltaTime);

                    transform.Rotate(0, offHeadingAmount * Time.deltaTime, 0);
                    // Eases the fall speed toward the canopy's opening gravity using slowDown as a
                    // smoothing time in seconds, so a rigType 1 value of 3 slows the fall ten
                    // times more gently than 0.3.
                    smoothGravity = Mathf.SmoothDamp(smoothGravity, CanopyScript.GetComponent<canopyScript>().openingGravity, ref canopyGravityV, slowDown);

                    // Builds the velocity in local space, down at the eased speed and forward at
                    // the opening speed, then rotates it into world space.
                    currentMovement = new Vector3(0, -smoothGravity, CanopyScript.GetComponent<canopyScript>().openingSpeed);
                    currentMovement = transform.rotation * currentMovement;
                    controller.Move(currentMovement * Time.deltaTime);
 
                    // Touching ground before the opening finishes switches to ragdoll.
                    if (controller.isGrounded)
                    {
                        SetRagdoll(false);
                        moveState = MoveState.ragdoll;
                    }
                    break;
                }
            case MoveState.canopy:
                {
                    // Wind volume follows canopy speed, for example speed 5 gives 0.5.
                    sfxScript.GetComponent<playerSounds>().sfxAir.volume = CanopyScript.GetComponent<canopyScript>().smoothCanopySpeed / 10;
                    CamScript.GetComponent<camScript>().camState = camScript.CamState.hasCanopy;
                    // The opening surge is requested on each canopy step while canopyScript
                    // reports it has not yet happened.
                    if (CanopyScript.GetComponent<canopyScript>().hasOpeningSurge == false)
                    {
                        CanopyScript.GetComponent<canopyScript>().openingSurge();
                    }
                    //Canopy Controls
                    #region canopyControl
                    if (Input.GetKey(KeyCode.X))
                    {
                        anim.SetTrigger("chop");
                    }
                    if (Input.GetKey(KeyCode.Space))
                    {
                        anim.SetTrigger("kick");
                    }
                    // Line twists take priority over every control below: the twist and
                    // persistants methods run, harnessInput is skipped, and the camera uses the
                    // toggle framing.
                    if(canopyState == 1)
                    {
                        CanopyScript.GetComponent<canopyScript>().Invoke("lineTwistsModerate" + setupConfigManager.instance.canopyType.ToString(), 0f);
                        CanopyScript.GetComponent<canopyScript>().Invoke("persistants" + setupConfigManager.instance.canopyType.ToString(), 0f);
                        cameraDistance = CanopyScript.GetComponent<canopyScript>().toggleDistance;
                        cameraHeight = CanopyScript.GetComponent<canopyScript>().toggleHeight;
                    }
                    else if(canopyState == 2)
                    {
                        CanopyScript.GetComponent<canopyScript>().Invoke("lineTwistsSevere" + setupConfigManager.instance.canopyType.ToString(), 0f);
                        CanopyScript.GetComponent<canopyScript>().Invoke("persistants" + setupConfigManager.instance.canopyType.ToString(), 0f);
                        cameraDistance = CanopyScript.GetComponent<canopyScript>().toggleDistance;
                        cameraHeight = CanopyScript.GetComponent<canopyScript>().toggleHeight;
                    }
                    else if (qKeyboard)
                    {
                        if (!isReserveCanopy)
                        {
                            if (Input.GetKey(KeyCode.A))
                            {
                                if (Input.GetKey(KeyCode.D))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("flare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().flareDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().flareHeight;
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("leftToggle" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.D))
                            {
                                if (Input.GetKey(KeyCode.A))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("flare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().flareDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().flareHeight;
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("rightToggle" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.Z))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().rearsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().rearsHeight;
                                if (Input.GetKey(KeyCode.C))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("rearFlare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("leftRear" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.C))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().rearsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().rearsHeight;
                                if (Input.GetKey(KeyCode.Z))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("rearFlare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("rightRear" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.Q))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().frontsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().frontsHeight;
                                if (Input.GetKey(KeyCode.E))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("frontFlare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("leftFront" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.E))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().frontsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().frontsHeight;
                                if (Input.GetKey(KeyCode.Q))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("frontFlare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("rightFront" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else
                            {
                                CanopyScript.GetComponent<canopyScript>().Invoke("fullFlight" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().fullFlightDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().fullFlightHeight;
                            }
                            // Harness steering and the canopy's persistants method run after the
                            // chosen control on every non-twist step.
                            harnessInput();
                            CanopyScript.GetComponent<canopyScript>().Invoke("persistants" + setupConfigManager.instance.canopyType.ToString(), 0f);
                        }
                        else if (isReserveCanopy)
                        {
                            if (Input.GetKey(KeyCode.A))
                            {
                                if (Input.GetKey(KeyCode.D))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().flareDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().flareHeight;
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resLeftToggle" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().toggleDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().toggleHeight;
                                }
                            }
                            else if (Input.GetKey(KeyCode.D))
                            {
                                if (Input.GetKey(KeyCode.A))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().flareDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().flareHeight;
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resRightToggle" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().toggleDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().toggleHeight;
                                }
                            }
                            else if (Input.GetKey(KeyCode.Z))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().rearsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().rearsHeight;
                                if (Input.GetKey(KeyCode.C))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resRearFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resLeftRear" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.C))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().rearsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().rearsHeight;
                                if (Input.GetKey(KeyCode.Z))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resRearFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resRightRear" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.Q))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().frontsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().frontsHeight;
                                if (Input.GetKey(KeyCode.E))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resFrontFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resLeftFront" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.E))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().frontsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().frontsHeight;
                                if (Input.GetKey(KeyCode.Q))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resFrontFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resRightFront" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                            }
                            else
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().fullFlightDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().fullFlightHeight;
                                CanopyScript.GetComponent<canopyScript>().Invoke("resFullFlight" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                            }
                            harnessInput();
                            CanopyScript.GetComponent<canopyScript>().Invoke("resPersistants" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                        }
                    }
                    else if (!qKeyboard)
                    {
                        if (!isReserveCanopy)
                        {
                            if (Input.GetKey(KeyCode.Q))
                            {
                                if (Input.GetKey(KeyCode.D))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("flare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().flareDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().flareHeight;
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("leftToggle" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.D))
                            {
                                if (Input.GetKey(KeyCode.Q))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("flare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().flareDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().flareHeight;
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("rightToggle" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.W))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().rearsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().rearsHeight;
                                if (Input.GetKey(KeyCode.C))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("rearFlare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("leftRear" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.C))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().rearsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().rearsHeight;
                                if (Input.GetKey(KeyCode.W))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("rearFlare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("rightRear" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.A))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().frontsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().frontsHeight;
                                if (Input.GetKey(KeyCode.E))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("frontFlare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("leftFront" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.E))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().frontsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().frontsHeight;
                                if (Input.GetKey(KeyCode.A))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("frontFlare" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("rightFront" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                }
                            }
                            else
                            {
                                CanopyScript.GetComponent<canopyScript>().Invoke("fullFlight" + setupConfigManager.instance.canopyType.ToString(), 0f);
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().fullFlightDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().fullFlightHeight;
                            }
                            harnessInput();
                            CanopyScript.GetComponent<canopyScript>().Invoke("persistants" + setupConfigManager.instance.canopyType.ToString(), 0f);
                        }
                        else if (isReserveCanopy)
                        {
                            if (Input.GetKey(KeyCode.Q))
                            {
                                if (Input.GetKey(KeyCode.D))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().flareDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().flareHeight;
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resLeftToggle" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().toggleDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().toggleHeight;
                                }
                            }
                            else if (Input.GetKey(KeyCode.D))
                            {
                                if (Input.GetKey(KeyCode.Q))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().flareDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().flareHeight;
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resRightToggle" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                    cameraDistance = CanopyScript.GetComponent<canopyScript>().toggleDistance;
                                    cameraHeight = CanopyScript.GetComponent<canopyScript>().toggleHeight;
                                }
                            }
                            else if (Input.GetKey(KeyCode.W))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().rearsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().rearsHeight;
                                if (Input.GetKey(KeyCode.C))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resRearFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resLeftRear" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.C))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().rearsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().rearsHeight;
                                if (Input.GetKey(KeyCode.W))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resRearFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resRightRear" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.A))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().frontsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().frontsHeight;
                                if (Input.GetKey(KeyCode.E))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resFrontFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resLeftFront" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                            }
                            else if (Input.GetKey(KeyCode.E))
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().frontsDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().frontsHeight;
                                if (Input.GetKey(KeyCode.A))
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resFrontFlare" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                                else
                                {
                                    CanopyScript.GetComponent<canopyScript>().Invoke("resRightFront" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                                }
                            }
                            else
                            {
                                cameraDistance = CanopyScript.GetComponent<canopyScript>().fullFlightDistance;
                                cameraHeight = CanopyScript.GetComponent<canopyScript>().fullFlightHeight;
                                CanopyScript.GetComponent<canopyScript>().Invoke("resFullFlight" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                            }
                            harnessInput();
                            CanopyScript.GetComponent<canopyScript>().Invoke("resPersistants" + setupConfigManager.instance.resCanopyType.ToString(), 0f);
                        }
                    }
                    #endregion

                    // On touching ground, canopyScript is told the player is grounded. Line twists
                    // end in ragdoll, canopyType 0 lands in every case, and canopyType 1 lands
                    // when speed is below 15 or total dive above 10; otherwise the state stays
                    // canopy and the check repeats next step.
                    if (controller.isGrounded)
                    {
                        Debug.Log("CanopyGrounded");
                        CanopyScript.GetComponent<canopyScript>().playerIsGrounded = true;
                        if(canopyState == 1 || canopyState == 2)
                        {
                            SetRagdoll(false);
                            moveState = MoveState.ragdoll;
                        }
                        else if (setupConfigManager.instance.canopyType == 1)
                        {
                            if (CanopyScript.GetComponent<canopyScript>().smoothCanopySpeed < 15)
                            {
                                moveState = MoveState.landed;
                                Debug.Log("No Speed");
                            }

                            if (CanopyScript.GetComponent<canopyScript>().totalDive > 10)
                            {
                                moveState = MoveState.landed;
                                Debug.Log("too much dive");
                            }
                        }
                        else if(setupConfigManager.instance.canopyType == 0)
                        {
                            moveState = MoveState.landed;
                        }
                    }

                    // A canopy collision switches to ragdoll; it is checked after the landing
                    // test, so it wins even on the step that landed.
                    if (hasCanopyCollision)
                    {
                        SetRagdoll(false);
                        moveState = MoveState.ragdoll;
                    }

                    // Each press of F flips the freestyle pose once.
                    if (Input.GetKeyDown(KeyCode.F))
                    {
                        if (!isBlindy)
                        {
                            anim.SetInteger("canopyFreestyle", 1);
                            isBlindy = true;
                        }
                        else if (isBlindy)
                        {
                            anim.SetInteger("canopyFreestyle", 0);
                            isBlindy = false;
                        }
                    }
                    // Resets the landing slide speed on every canopy step, so the landed state
                    // starts sliding forward at 8.
                    smoothLanding = 8;
                    break;
                }
            case MoveState.landed:
                {
                    // Landing turns off the canopy camera, fades the wind and switches to the
                    // landed camera.
                    CamScript.GetComponent<camScript>().canopyCam = false;
                    sfxScript.GetComponent<playerSounds>().airToZero = true;
                    CamScript.GetComponent<camScript>().camState = camScript.CamState.hasLanded;
                    // The slide eases from 8 to 0 with a fixed 0.5 s smoothing time and is rotated
                    // into the body's forward direction below.
                    smoothLanding = Mathf.SmoothDamp(smoothLanding, 0, ref smoothLandingV, 0.5f);
                    currentMovement = new Vector3(0, 0, smoothLanding);

                    // Pitch and roll level out over 20 steps (0.4 s at 0.02).
                    smoothToFlatX = transform.eulerAngles.x;
                    smoothToFlatX = Mathf.SmoothDampAngle(smoothToFlatX, 0, ref smoothToFlatXV, 20f * Time.deltaTime);
                    smoothToFlatZ = transform.eulerAngles.z;
                    smoothToFlatZ = Mathf.SmoothDampAngle(smoothToFlatZ, 0, ref smoothToFlatZV, 20f * Time.deltaTime);
                    transform.rotation = Quaternion.Euler(smoothToFlatX, transform.eulerAngles.y, smoothToFlatZ);

                    currentMovement = transform.rotation * currentMovement;

                    // While grounded, an extra -50 per second (1 unit per step at 0.02) keeps the
                    // controller pressed to the ground.
                    if (controller.isGrounded)
                    {
                        currentMovement += new Vector3(0, -50, 0);
                    }
                    

                    controller.Move(currentMovement * Time.deltaTime);

                    // Landing is graded once, with hasLanded stopping later steps from re-grading.
                    // Gravity under 7 and dive under 5 are required; then a speed between slowLand
                    // and fastLand runs it out, a speed below slowLand stops the slide and lands
                    // heavy or soft by comparing dive with heavyLand, and anything else becomes a
                    // ragdoll.
                    if (hasLanded == false)
                    {
                        if (CanopyScript.GetComponent<canopyScript>().smoothGravity < 7 && CanopyScript.GetComponent<canopyScript>().smoothDive < 5)
                        {
                            if (CanopyScript.GetComponent<canopyScript>().smoothCanopySpeed < CanopyScript.GetComponent<canopyScript>().fastLand && 
                                CanopyScript.GetComponent<canopyScript>().smoothCanopySpeed > CanopyScript.GetComponent<canopyScript>().slowLand)
                            {
                                anim.SetTrigger("landedRun");
                                hasLanded = true;
                            }
                            else if (CanopyScript.GetComponent<canopyScript>().smoothCanopySpeed < CanopyScript.GetComponent<canopyScript>().slowLand)
                            {
                                smoothLanding = 0;
                                if (CanopyScript.GetComponent<canopyScript>().smoothDive < CanopyScript.GetComponent<canopyScript>().heavyLand)
                                {
                                    anim.SetTrigger("landedHeavy");
                                    hasLanded = true;
                                }
                                else
                                {
                                    anim.SetTrigger("landedSoft");
                                    hasLanded = true;
                                }
                            }
                            else
                            {
                                // A speed outside the landing window ends in ragdoll and marks the
                                // speed readout red.
                                SetRagdoll(false);
                                moveState = MoveState.ragdoll;
                                smoothSpeed.GetComponent<Text>().color = Color.red;
                            }
                        }
                        else
                        {
                            // Too much gravity or dive ends in ragdoll and marks the gravity
                            // readout red.
                            SetRagdoll(false);
                            moveState = MoveState.ragdoll;
                            cSGrav.GetComponent<Text>().color = Color.red;
                        }
                    }
                    break;
                }
            case MoveState.ragdoll:
                {
                    // Ragdoll fades the wind at speed 5 and queues the impact sound while
                    // impactNotPlayed is still true.
                    sfxScript.GetComponent<playerSounds>().airToZero = true;
                    sfxScript.GetComponent<playerSounds>().airToZeroSpeed = 5f;
                    if(impactNotPlayed)
                    {
                        Invoke("playImpact", 0f);
                    }

                    // Every ragdoll step sets the ragdoll camera, stops the altimeter and its
                    // timer, and plays the blood particles.
                    CamScript.GetComponent<camScript>().camState = camScript.CamState.ragdoll;
                    CamScript.GetComponent<camScript>().isRagdoll = true;

                    AltiScript.GetComponent<altiScript>().timerActive = false;
                    AltiScript.GetComponent<altiScript>().altiActive = false;
                    blood.Play(true);
                    
                    // A small nudge is applied once, on the step that queues the impact.
                    if (impactNotPlayed) { transform.Translate(0.1f, 0.1f, 0); }

                    // Each step hides the player's rendered items through nothingOut and turns off
                    // the canopy bones.
                    GetComponent<playerRendererScript>().nothingOut();
                    GetComponent<canopyColliderHandler>().disableCanopyBones();
                    break;
                }
        }
    }

    #region Mobile
    /// <summary>
    /// On-screen stick added to the keyboard axes while walking.
    /// </summary>
    public Joystick walkJoystick;
    public GameObject MobileUIScript;
     #endregion
}
