/*
 * Drives the scene's menus and keeps the shared setupConfigManager settings in step with the gear
 * and quality dropdowns. Start picks between the splash panel and the normal start panels, then
 * loads every dropdown from the stored settings. From then on, Update copies the dropdowns back
 * into the manager every frame and shows only the sub-dropdowns that match the chosen suit,
 * helmet, eyewear, altimeter, rig and canopy. It also forces rig, canopy, suit and exit choices
 * into allowed combinations, and follows playerScript's moveState to switch the mobile, landed and
 * wingsuit-speed UI. The public button handlers swap panels, pause or resume the player through
 * moveState, change the camScript state, or reload the "Test" scene with a spawnType.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class playerConfig : MonoBehaviour
{
    public static playerConfig instance;

    public GameObject PlayerScript;

    public GameObject ui_onExit;
    public GameObject ui_Config;
    public GameObject ui_waypoint;
    public GameObject ui_ConfigButtons;
    public GameObject ui_laser;
    public GameObject ui_landed;
    public GameObject ui_playerConfig;
    public GameObject ui_playerConfig_setup;
    public GameObject ui_playerConfig_player;
    public GameObject ui_playerConfig_rig;
    public GameObject ui_controls;

    public GameObject ui_splash;

    public GameObject uiMob_onExit;
    public GameObject uiMob_freefall;
    public GameObject uiMob_wstrack;
    public GameObject uiMob_canopyLT;
    public GameObject uiMob_canopy;
    /// <summary>
    /// Look-over-edge toggle read by lookOverEdge; it starts false, so the first call enters the
    /// edge view and the next call leaves it.
    /// </summary>
    private bool LOE;

    /// <summary>
    /// Selects which panel set is used: the uiMob_ panels in Update and at start, or the desktop
    /// ui_ panels at start.
    /// </summary>
    public bool isMobile;
    /// <summary>
    /// Set by jumpButton; this class never clears it.
    /// </summary>
    public bool jumped;
    /// <summary>
    /// Set by deployButton; this class never clears it.
    /// </summary>
    public bool deployed;

    public GameObject ui_quality;
    public Dropdown treeCountDropdown;
    public Dropdown drawDistDropdown;
    public Dropdown wsGatesDropdown;

    public GameObject ui_qwerty;
    public GameObject ui_azerty;

    public GameObject AltiScript;
    public GameObject canopyBone;
    public GameObject canopyScript;
    public GameObject repackButton;

    public Dropdown rollRangeDropdown;
    public Dropdown sliderDropdown;
    public Dropdown exitDropdown;
    public Dropdown suitDropdown;
    public Dropdown clothingDropdown;
    public Dropdown jumpsuitDropdown;
    public Dropdown wingsuitDropdown;
    public Dropdown helmetDropdown;
    public Dropdown d3Dropdown;
    public Dropdown dieselDropdown;
    public Dropdown fireflyproDropdown;
    public Dropdown notecDropdown;
    public Dropdown rigDropdown;
    public Dropdown tornadoDropdown;
    public Dropdown fangDropdown;
    public Dropdown altiDropdown;
    public Dropdown analogDropdown;
    public Dropdown digitalDropdown;
    public Dropdown eyewearDropdown;
    public Dropdown sunglassesDropdown;
    public Dropdown skiDropdown;
    public Dropdown spitfireDropdown;
    public Dropdown skyDropdown;
    public Dropdown cameraDropdown;
    public Dropdown canopyDropdown;
    public Dropdown clothesDropdown;
    public Dropdown tsunamiDropdown;
    public Dropdown resCanopyDropdown;
    public Dropdown vulcanCompNemDropdown;

    /// <summary>
    /// Containers for the sub-dropdowns and rig options; Update shows or hides them every frame
    /// from the matching parent dropdown values.
    /// </summary>
    public GameObject tornadoDDgo;
    public GameObject fangDDgo;
    public GameObject aadDDgo;
    public GameObject reserveDDgo;
    public GameObject clothingDDgo;
    public GameObject jumpsuitDDgo;
    public GameObject wingsuitDDgo;
    public GameObject notecDDgo;
    public GameObject fireflyDDgo;
    public GameObject d3DDgo;
    public GameObject dieselDDGo;
    public GameObject sunglassesDDgo;
    public GameObject skiDDgo;
    public GameObject spitfireDDgo;
    public GameObject skyDDgo;
    public GameObject analogDDgo;
    public GameObject digitalDDgo;
    public GameObject tsunamiDDgo;
    public GameObject compNemDDgo;
    /// <summary>
    /// Shows the wingsuit horizontal speed while the player is in the wingsuit state; Update clears
    /// it in every other state.
    /// </summary>
    public Text wsSpeed;

    public GameObject CamScript;
    // Start is called before the first frame update
    void Start()
    {
        // A player who has not accepted the disclaimer sees only the splash panel; okSplash sets
        // the flag and opens the normal panels.
        if (setupConfigManager.instance.hasSeenDisclaimer)
        {
            if (!isMobile)
            {
                ui_onExit.SetActive(true);
                ui_Config.SetActive(false);
                ui_waypoint.SetActive(false);
                ui_ConfigButtons.SetActive(true);
                ui_landed.SetActive(false);
                ui_laser.SetActive(false);
                ui_controls.SetActive(false);

                ui_quality.SetActive(false);
                ui_splash.SetActive(false);
            }
            else if (isMobile)
            {
                // The mobile branch leaves the desktop panels as they are in the scene and shows
                // only the mobile on-exit panel plus the config buttons.
                uiMob_onExit.SetActive(true);
                uiMob_freefall.SetActive(false);
                uiMob_canopy.SetActive(false);
                uiMob_canopyLT.SetActive(false);
                ui_splash.SetActive(false);
                ui_ConfigButtons.SetActive(true);
            }
        }
        else
        {
            // Splash path, which touches only the desktop panels, whatever isMobile is.
            ui_onExit.SetActive(false);
            ui_Config.SetActive(false);
            ui_waypoint.SetActive(false);
            ui_ConfigButtons.SetActive(false);
            ui_landed.SetActive(false);
            ui_laser.SetActive(false);
            ui_controls.SetActive(false);

            ui_quality.SetActive(false);
            ui_splash.SetActive(true);
        }
        //get set values
        exitDropdown.value = setupConfigManager.instance.pcConfiguration;
        // Each dropdown is seeded from the manager here because Update writes the dropdowns back
        // every frame; without this seeding, the stored settings would be overwritten by the
        // dropdowns' default values on the first frame.
        sliderDropdown.value = setupConfigManager.instance.sliderConfiguration;
        suitDropdown.value = setupConfigManager.instance.suitConfiguration;
        rigDropdown.value = setupConfigManager.instance.rigType;
        tornadoDropdown.value = setupConfigManager.instance.mutantTornadoID;
        fangDropdown.value = setupConfigManager.instance.serpentusFangID;
        suitDropdown.value = setupConfigManager.instance.suitConfiguration;
            helmetDropdown.value = setupConfigManager.instance.helmetType;
            notecDropdown.value = setupConfigManager.instance.helmet_notecType;
            fireflyproDropdown.value = setupConfigManager.instance.helmet_fireflyType;
            dieselDropdown.value = setupConfigManager.instance.helmet_dieselType;
            d3Dropdown.value = setupConfigManager.instance.helmet_d3Type;
            
            eyewearDropdown.value = setupConfigManager.instance.eyewearType;
                sunglassesDropdown.value = setupConfigManager.instance.eyewear_sunglassesType;
                skiDropdown.value = setupConfigManager.instance.eyewear_skiType;
                skyDropdown.value = setupConfigManager.instance.eyewear_skyType;
                spitfireDropdown.value = setupConfigManager.instance.eyewear_spitfireType;
                
            altiDropdown.value = setupConfigManager.instance.altiType;
                analogDropdown.value = setupConfigManager.instance.alti_analogType;
                digitalDropdown.value = setupConfigManager.instance.alti_digitalType;
        cameraDropdown.value = setupConfigManager.instance.cameraType;
        canopyDropdown.value = setupConfigManager.instance.canopyType;
        resCanopyDropdown.value = setupConfigManager.instance.resCanopyType;

        treeCountDropdown.value = setupConfigManager.instance.treeCount;
        drawDistDropdown.value = setupConfigManager.instance.drawDist;
        wsGatesDropdown.value = setupConfigManager.instance.wsGates;
        rollRangeDropdown.value = setupConfigManager.instance.rollRange;

        clothingDropdown.value = setupConfigManager.instance.clothingID;
        jumpsuitDropdown.value = setupConfigManager.instance.horizontalSniperID;
        tsunamiDropdown.value = setupConfigManager.instance.mutantTsunamiID;
        wingsuitDropdown.value = setupConfigManager.instance.wsID;
        vulcanCompNemDropdown.value = setupConfigManager.instance.vulcanCompNemID;
    }

    // Update is called once per frame
    void Update()
    {
        //Last pos for placing
        if (PlayerScript.GetComponent<playerScript>().moveState == playerScript.MoveState.walk)
        {
            // The spot is recorded only while the player walks and is standing still with no turn
            // input, so the stored position and rotation are always a resting pose.
            if ((PlayerScript.GetComponent<playerScript>().walking == 0) && (PlayerScript.GetComponent<playerScript>().turning == 0))
            {
            //set pos
            setupConfigManager.instance.lastPlayerPosition = PlayerScript.transform.position;
            setupConfigManager.instance.lastPlayerRotation = PlayerScript.transform.rotation;
            }
            
        }

        //MOBILE MENU SNIPPET
        if (PlayerScript.GetComponent<playerScript>().moveState == playerScript.MoveState.walk)
        {
            // Mobile panels follow moveState: walk shows the on-exit panel, freefall the freefall
            // panel and canopy the canopy panel. isJumping and deployed hide all of them. This
            // class only ever hides uiMob_canopyLT.
            if (isMobile)
            {
                uiMob_onExit.SetActive(true);
                uiMob_freefall.SetActive(false);
                uiMob_canopy.SetActive(false);
                uiMob_canopyLT.SetActive(false);
            }
        }

        // Running every frame, these blocks override any panel change a mobile button makes as
        // soon as the next frame arrives.
        if (PlayerScript.GetComponent<playerScript>().moveState == playerScript.MoveState.isJumping)
        {
            if (isMobile)
            {
                uiMob_onExit.SetActive(false);
                uiMob_freefall.SetActive(false);
                uiMob_canopy.SetActive(false);
                uiMob_canopyLT.SetActive(false);
            }
        }

        if (PlayerScript.GetComponent<playerScript>().moveState == playerScript.MoveState.freefall)
        {
            if (isMobile)
            {
                uiMob_onExit.SetActive(false);
                uiMob_freefall.SetActive(true);
                uiMob_canopy.SetActive(false);
                uiMob_canopyLT.SetActive(false);
            }
        }

        if (PlayerScript.GetComponent<playerScript>().moveState == playerScript.MoveState.deployed)
        {
            if (isMobile)
            {
                uiMob_onExit.SetActive(false);
                uiMob_freefall.SetActive(false);
                uiMob_canopy.SetActive(false);
                uiMob_canopyLT.SetActive(false);
            }
        }

        if (PlayerScript.GetComponent<playerScript>().moveState == playerScript.MoveState.canopy)
        {
            if (isMobile)
            {
                uiMob_onExit.SetActive(false);
                uiMob_freefall.SetActive(false);
                uiMob_canopy.SetActive(true);
                uiMob_canopyLT.SetActive(false);
            }
        }


        //END MOBILE MENU SNIPPET

        //set data
        setupConfigManager.instance.helmetType = helmetDropdown.value;
            // Persist the helmet, eyewear, altimeter, suit, quality and outfit choices every
            // frame, so the manager always holds what the menus show.
            setupConfigManager.instance.helmet_d3Type = d3Dropdown.value;
            setupConfigManager.instance.helmet_dieselType = dieselDropdown.value;
            setupConfigManager.instance.helmet_fireflyType = fireflyproDropdown.value;
            setupConfigManager.instance.helmet_notecType = notecDropdown.value;
        setupConfigManager.instance.eyewearType = eyewearDropdown.value;
            setupConfigManager.instance.eyewear_spitfireType = spitfireDropdown.value;
            setupConfigManager.instance.eyewear_skiType = skiDropdown.value;
            setupConfigManager.instance.eyewear_skyType = skyDropdown.value;
            setupConfigManager.instance.eyewear_sunglassesType = sunglassesDropdown.value;
        setupConfigManager.instance.altiType = altiDropdown.value;
            setupConfigManager.instance.alti_analogType = analogDropdown.value;
            setupConfigManager.instance.alti_digitalType = digitalDropdown.value;
        setupConfigManager.instance.suitConfiguration = suitDropdown.value;
        setupConfigManager.instance.canopyType = canopyDropdown.value;
        setupConfigManager.instance.resCanopyType = resCanopyDropdown.value;
        setupConfigManager.instance.cameraType = cameraDropdown.value;
        setupConfigManager.instance.drawDist = drawDistDropdown.value;
        setupConfigManager.instance.treeCount = treeCountDropdown.value;
        setupConfigManager.instance.wsGates = wsGatesDropdown.value;
        setupConfigManager.instance.rollRange = rollRangeDropdown.value;
        setupConfigManager.instance.clothingID = clothingDropdown.value;
        setupConfigManager.instance.horizontalSniperID = jumpsuitDropdown.value;
        setupConfigManager.instance.mutantTsunamiID = tsunamiDropdown.value;
        setupConfigManager.instance.wsID = wingsuitDropdown.value;
        setupConfigManager.instance.vulcanCompNemID = vulcanCompNemDropdown.value;


        // Suit 0 shows the clothing list, 1 the jumpsuit list and 2 the wingsuit list. Any other
        // value leaves the three containers as they were.
        if (suitDropdown.value == 0)
        {
            clothingDDgo.SetActive(true);
            jumpsuitDDgo.SetActive(false);
            wingsuitDDgo.SetActive(false);
        }
        else if(suitDropdown.value == 1)
        {
            clothingDDgo.SetActive(false);
            jumpsuitDDgo.SetActive(true);
            wingsuitDDgo.SetActive(false);
        }
        else if (suitDropdown.value == 2)
        {
            clothingDDgo.SetActive(false);
            jumpsuitDDgo.SetActive(false);
            wingsuitDDgo.SetActive(true);
        }

        // Helmet 0 to 3 maps to notec, firefly, d3 and diesel in that order, and only that model's
        // variant list is shown.
        if (helmetDropdown.value == 0)
        {
            notecDDgo.SetActive(true);
            fireflyDDgo.SetActive(false);
            d3DDgo.SetActive(false);
            dieselDDGo.SetActive(false);
        }
        else if (helmetDropdown.value == 1)
        {
            notecDDgo.SetActive(false);
            fireflyDDgo.SetActive(true);
            d3DDgo.SetActive(false);
            dieselDDGo.SetActive(false);
        }
        else if (helmetDropdown.value == 2)
        {
            notecDDgo.SetActive(false);
            fireflyDDgo.SetActive(false);
            d3DDgo.SetActive(true);
            dieselDDGo.SetActive(false);
        }
        else if (helmetDropdown.value == 3)
        {
            notecDDgo.SetActive(false);
            fireflyDDgo.SetActive(false);
            d3DDgo.SetActive(false);
            dieselDDGo.SetActive(true);
        }

        // The eyewear order is not the declaration order: 0 sunglasses, 1 sky, 2 ski, 3 spitfire.
        if (eyewearDropdown.value == 0)
        {
            sunglassesDDgo.SetActive(true);
            spitfireDDgo.SetActive(false);
            skyDDgo.SetActive(false);
            skiDDgo.SetActive(false);
        }
        else if (eyewearDropdown.value == 1)
        {
            sunglassesDDgo.SetActive(false);
            spitfireDDgo.SetActive(false);
            skyDDgo.SetActive(true);
            skiDDgo.SetActive(false);
        }
        else if (eyewearDropdown.value == 2)
        {
            sunglassesDDgo.SetActive(false);
            spitfireDDgo.SetActive(false);
            skyDDgo.SetActive(false);
            skiDDgo.SetActive(true);
        }
        else if (eyewearDropdown.value == 3)
        {
            sunglassesDDgo.SetActive(false);
            spitfireDDgo.SetActive(true);
            skyDDgo.SetActive(false);
            skiDDgo.SetActive(false);
        }


        // Altimeter 0 hides both variant lists, 1 shows analog and 2 shows digital. The value-2
        // test is a separate if, but since the values are exclusive the result is the same as an
        // else-if.
        if (altiDropdown.value == 0)
        {
            digitalDDgo.SetActive(false);
            analogDDgo.SetActive(false);
        }
        else if (altiDropdown.value == 1)
        {
            digitalDDgo.SetActive(false);
            analogDDgo.SetActive(true);
        }
        if (altiDropdown.value == 2)
        {
            digitalDDgo.SetActive(true);
            analogDDgo.SetActive(false);
        }

            // After the jump the config buttons are hidden on every frame, so a handler that shows
            // them again is undone on the next frame.
            if (PlayerScript.GetComponent<playerScript>().hasJumped == true)
        {
            ui_ConfigButtons.SetActive(false);
        }
        setupConfigManager.instance.pcConfiguration = exitDropdown.value;
        setupConfigManager.instance.sliderConfiguration = sliderDropdown.value;

        // Rig 0 shows the tornado and tsunami options, and rig 1 shows fang, compNem, AAD and
        // reserve.
        setupConfigManager.instance.rigType = rigDropdown.value;
        if(setupConfigManager.instance.rigType == 0)
        {
            tornadoDDgo.SetActive(true);
            fangDDgo.SetActive(false);
            tsunamiDDgo.SetActive(true);
            compNemDDgo.SetActive(false);
            aadDDgo.SetActive(false);
            reserveDDgo.SetActive(false);
        }
        else if(setupConfigManager.instance.rigType == 1)
        {
            tornadoDDgo.SetActive(false);
            fangDDgo.SetActive(true);
            tsunamiDDgo.SetActive(false);
            compNemDDgo.SetActive(true);
            aadDDgo.SetActive(true);
            reserveDDgo.SetActive(true);
        }
        // This canopy block runs after the rig block, so for the tsunami and compNem lists the
        // canopy choice wins over the rig. It also tells playerScript whether a skydive canopy is
        // in use.
        setupConfigManager.instance.canopyType = canopyDropdown.value;
        if (setupConfigManager.instance.canopyType == 1)
        {
            PlayerScript.GetComponent<playerScript>().isSkydiveCanopy = true;
            tsunamiDDgo.SetActive(false);
            compNemDDgo.SetActive(true);
        }
        else
        {
            PlayerScript.GetComponent<playerScript>().isSkydiveCanopy = false;
            tsunamiDDgo.SetActive(true);
            compNemDDgo.SetActive(false);
        }
        setupConfigManager.instance.mutantTornadoID = tornadoDropdown.value;
        setupConfigManager.instance.serpentusFangID = fangDropdown.value;


        // On landing, show the landed panel with the repack option and store the landing pose as
        // the current position, separate from the last standing position recorded above.
        if (PlayerScript.GetComponent<playerScript>().moveState == playerScript.MoveState.landed)
        {
            ui_landed.SetActive(true);
            repackButton.SetActive(true);
            setupConfigManager.instance.currentPlayerPosition = PlayerScript.transform.position;
            setupConfigManager.instance.currentPlayerRotation = PlayerScript.transform.rotation;
        }

        // A ragdoll ending shows the landed panel without repack, so only retry or restart remain
        // available there.
        if (PlayerScript.GetComponent<playerScript>().moveState == playerScript.MoveState.ragdoll)
        {
            ui_landed.SetActive(true);
            repackButton.SetActive(false);
        }
        // Choosing the wingsuit (suit 2) forces exit 0, canopy 0 and rig 0. rigDropdown is not
        // touched here, but the canopy-to-rig sync at the end of Update sets it to 0 in the same
        // frame.
        if (setupConfigManager.instance.suitConfiguration == 2)
        {
            setupConfigManager.instance.pcConfiguration = 0;
            exitDropdown.value = 0;

            setupConfigManager.instance.canopyType = 0;
            canopyDropdown.value = 0;
            setupConfigManager.instance.rigType = 0;
            canopyDropdown.value = 0;
        }


        if (PlayerScript.GetComponent<playerScript>().moveState == playerScript.MoveState.wingsuit)
        {
            // The display speed is twice trackSpeedSmooth, rounded to a whole number by F0. For
            // example, 27.4 becomes 54.8 and is shown as "55kmh".
            float hSpeed = PlayerScript.GetComponent<playerScript>().trackSpeedSmooth * 2;
            wsSpeed.text = hSpeed.ToString("F0") + "kmh";
        }
        else
        {
            wsSpeed.text = "";
        }
        // Rig 1 caps the exit setting at 1. For example, a stored pcConfiguration of 2 is dropped
        // to 1 and the exit dropdown is moved to match.
        if (setupConfigManager.instance.rigType == 1)
        {
            if (setupConfigManager.instance.pcConfiguration > 1)
            {
                setupConfigManager.instance.pcConfiguration = 1;
                exitDropdown.value = 1;
            }
        }

        // Rig and canopy are kept paired in both directions, with rig applied first, so the rig
        // dropdown decides. With rig 0, choosing canopy 1 sets isSkydiveCanopy for one frame, then
        // this block resets canopy to 0. The next frame clears the flag again.
        if(setupConfigManager.instance.rigType == 0)
        {
            setupConfigManager.instance.canopyType = 0;
            canopyDropdown.value = 0;
        }
        else if(setupConfigManager.instance.rigType == 1)
        {
            setupConfigManager.instance.canopyType = 1;
            canopyDropdown.value = 1;
        }

        // This back-sync only has an effect when rigType is neither 0 nor 1. The canopy choice
        // then sets rigType to 0 or 1 and moves the rig dropdown to match.
        if (setupConfigManager.instance.canopyType == 0)
        {
            setupConfigManager.instance.rigType = 0;
            rigDropdown.value = 0;
        }else if(setupConfigManager.instance.canopyType == 1)
        {
            setupConfigManager.instance.rigType = 1;
            rigDropdown.value = 1;
        }
    }

    /// <summary>
    /// Toggle handler for the edge view. Entering pauses the player, switches the camera, asks
    /// altiScript for the laser height and shows only the laser panel. Leaving restores the on-exit
    /// camera, walking and the on-exit panels.
    /// </summary>
    public void lookOverEdge(string lookOverEdge)
    {
        LOE = !LOE;

        if (LOE)
        {
            CamScript.GetComponent<camScript>().camState = camScript.CamState.lookOverEdge;

            PlayerScript.GetComponent<playerScript>().moveState = playerScript.MoveState.paused;

            AltiScript.GetComponent<altiScript>().getLaserHeight();

            ui_onExit.SetActive(false);
            ui_Config.SetActive(false);
            ui_waypoint.SetActive(false);
            ui_ConfigButtons.SetActive(false);
            ui_laser.SetActive(true);

        }
        else
        {
            CamScript.GetComponent<camScript>().camState = camScript.CamState.onExit;

            PlayerScript.GetComponent<playerScript>().moveState = playerScript.MoveState.walk;

            ui_onExit.SetActive(true);
            ui_Config.SetActive(false);
            ui_waypoint.SetActive(false);
            ui_ConfigButtons.SetActive(true);
            ui_laser.SetActive(false);
        }

    }

    /// <summary>
    /// Resumes player control by putting playerScript back in the walk state; closeWaypoint uses
    /// it.
    /// </summary>
    public void canWalk()
    {
        PlayerScript.GetComponent<playerScript>().moveState = playerScript.MoveState.walk;
    }

    /// <summary>
    /// Opens the controls help with the player paused. The tab shown follows the stored keyboard
    /// layout: true means QWERTY and false means AZERTY.
    /// </summary>
    public void openControls()
    {
        ui_onExit.SetActive(false);
        ui_Config.SetActive(false);
        ui_waypoint.SetActive(false);
        ui_ConfigButtons.SetActive(false);
        ui_landed.SetActive(false);
        ui_laser.SetActive(false);

        ui_controls.SetActive(true);

        PlayerScript.GetComponent<playerScript>().moveState = playerScript.MoveState.paused;

        if(setupConfigManager.instance.qKeyboard == true)
        {
            ui_qwerty.SetActive(true);
            ui_azerty.SetActive(false);
        }
        else if(setupConfigManager.instance.qKeyboard == false)
        {
            ui_qwerty.SetActive(false);
            ui_azerty.SetActive(true);
        }
    }

    /// <summary>
    /// Confirms QWERTY as the stored layout, then returns to the on-exit panels and lets the player
    /// walk again.
    /// </summary>
    public void okQwerty()
    {
        setupConfigManager.instance.qKeyboard = true;

        ui_onExit.SetActive(true);
        ui_Config.SetActive(false);
        ui_waypoint.SetActive(false);
        ui_ConfigButtons.SetActive(true);
        ui_landed.SetActive(false);
        ui_laser.SetActive(false);

        ui_controls.SetActive(false);

        PlayerScript.GetComponent<playerScript>().moveState = playerScript.MoveState.walk;
    }
    /// <summary>
    /// Same as okQwerty but stores AZERTY, so the next openControls opens on the AZERTY tab.
    /// </summary>
    public void okAzerty()
    {
        setupConfigManager.instance.qKeyboard = false;

        ui_onExit.SetActive(true);
        ui_Config.SetActive(false);
        ui_waypoint.SetActive(false);
        ui_ConfigButtons.SetActive(true);
        ui_landed.SetActive(false);
        ui_laser.SetActive(false);

        ui_controls.SetActive(false);

        PlayerScript.GetComponent<playerScript>().moveState = playerScript.MoveState.walk;
    }

    /// <summary>
    /// Records disclaimer acceptance so Start skips the splash on later scene loads. It only swaps
    /// panels and leaves moveState unchanged.
    /// </summary>
    public void okSplash()
    {
        setupConfigManager.instance.hasSeenDisclaimer = true;
        ui_onExit.SetActive(true);
        ui_Config.SetActive(false);
        ui_waypoint.SetActive(false);
        ui_ConfigButtons.SetActive(true);
        ui_landed.SetActive(false);
        ui_laser.SetActive(false);

        ui_controls.SetActive(false);

        ui_quality.SetActive(false);
        ui_splash.SetActive(false);
    }

    /// <summary>
    /// Switches the visible layout tab only. The stored qKeyboard changes only through okQwerty or
    /// okAzerty.
    /// </summary>
    public void qwertyTab()
    {
        ui_qwerty.SetActive(true);
        ui_azerty.SetActive(false);
    }

    public void azertyTab()
    {
        ui_qwerty.SetActive(false);
        ui_azerty.SetActive(true);
    }

    /// <summary>
    /// Opens the quality panel with the player paused. Its dropdowns are saved to the manager by
    /// Update each frame, not when the panel closes.
    /// </summary>
    public void openQuality()
    {
        ui_onExit.SetActive(false);
        ui_Config.SetActive(false);
        ui_waypoint.SetActive(false);
        ui_ConfigButtons.SetActive(false);
        ui_landed.SetActive(false);
        ui_laser.SetActive(false);
        ui_controls.SetActive(false);

        ui_quality.SetActive(true);

        PlayerScript.GetComponent<playerScript>().moveState = playerScript.MoveState.paused;
    }

    /// <summary>
    /// Closes the quality panel, restores the on-exit panels and resumes walking.
    /// </summary>
    public void okQuality()
    {
        ui_onExit.SetActive(true);
        ui_Config.SetActive(false);
        ui_waypoint.SetActive(false);
        ui_ConfigButtons.SetActive(true);
        ui_landed.SetActive(false);
        ui_laser.SetActive(false);

        ui_controls.SetActive(false);

        ui_quality.SetActive(false);

        PlayerScript.GetComponent<playerScript>().moveState = playerScript.MoveState.walk;
    }

    /// <summary>
    /// Opens the configuration panel on the setup tab, pauses the player and puts the camera in
    /// setup mode. closeConfig undoes each of these steps.
    /// </summary>
    public void setConfig(string setConfig)
    {
        ui_onExit.SetActive(false);
        ui_Config.SetActive(true);
        ui_waypoint.SetActive(false);
        ui_ConfigButtons.SetActive(false);

        ui_playerConfig_player.SetActive(false);
        ui_playerConfig_setup.SetActive(true);
        ui_playerConfig_rig.SetActive(false);

        PlayerScript.GetComponent<playerScript>().moveState = playerScript.MoveState.paused;

        CamScript.GetComponent<camScript>().camState = camScript.CamState.setup;
    }

    /// <summary>
    /// Restores the on-exit panels and walking. resetTarget on camScript is triggered by name
    /// through Invoke with no delay, instead of a direct call.
    /// </summary>
    public void closeConfig(string closeConfig)
    {
        ui_onExit.SetActive(true);
        ui_Config.SetActive(false);
        ui_waypoint.SetActive(false);
        ui_ConfigButtons.SetActive(true);

        PlayerScript.GetComponent<playerScript>().moveState = playerScript.MoveState.walk;

        CamScript.GetComponent<camScript>().Invoke("resetTarget", 0);
    }
    /// <summary>
    /// Opens the waypoint panel and pauses the player. closeWaypoint or closeWaypointNoWalk closes
    /// it.
    /// </summary>
    public void setWaypoint(string setWaypoint)
    {
        ui_onExit.SetActive(false);
        ui_Config.SetActive(false);
        ui_waypoint.SetActive(true);
        ui_ConfigButtons.SetActive(false);

        PlayerScript.GetComponent<playerScript>().moveState = playerScript.MoveState.paused;
    }

    /// <summary>
    /// Closes the waypoint panel and resumes walking through canWalk.
    /// </summary>
    public void closeWaypoint()
    {
        ui_onExit.SetActive(true);
        ui_Config.SetActive(false);
        ui_waypoint.SetActive(false);
        ui_ConfigButtons.SetActive(true);
        canWalk();
    }

    /// <summary>
    /// Closes the waypoint panel but leaves moveState unchanged, so the player stays paused until
    /// something else changes the state.
    /// </summary>
    public void closeWaypointNoWalk()
    {
        ui_onExit.SetActive(true);
        ui_Config.SetActive(false);
        ui_waypoint.SetActive(false);
        ui_ConfigButtons.SetActive(true);
    }

    /// <summary>
    /// The setup, player and rig tabs of the config panel are mutually exclusive; each handler
    /// shows one tab and hides the other two.
    /// </summary>
    public void setSetup(string setSetup)
    {
        ui_playerConfig_player.SetActive(false);
        ui_playerConfig_setup.SetActive(true);
        ui_playerConfig_rig.SetActive(false);
    }

    public void setPlayer(string setPlayer)
    {
        ui_playerConfig_player.SetActive(true);
        ui_playerConfig_setup.SetActive(false);
        ui_playerConfig_rig.SetActive(false);
    }

    public void setRig(string setRig)
    {
        ui_playerConfig_player.SetActive(false);
        ui_playerConfig_setup.SetActive(false);
        ui_playerConfig_rig.SetActive(true);
    }

    /// <summary>
    /// Reloads the "Test" scene and leaves spawnType as it is, unlike repack and retry, which set
    /// it first.
    /// </summary>
    public void restartLevel(string restartLevel)
    {
        SceneManager.LoadScene("Test");
    }

    /// <summary>
    /// Sets spawnType to 2 before reloading the "Test" scene. The landed panel shows this button
    /// only after a normal landing.
    /// </summary>
    public void repack(string repack)
    {
        setupConfigManager.instance.spawnType = 2;
        SceneManager.LoadScene("Test");
    }

    /// <summary>
    /// Sets spawnType to 1 before reloading the "Test" scene.
    /// </summary>
    public void retry(string retry)
    {
        setupConfigManager.instance.spawnType = 1;
        SceneManager.LoadScene("Test");
    }

    public void quit(string quit)
    {
        Application.Quit();
    }

    /// <summary>
    /// Only raises the jumped flag; the handler itself changes no UI or moveState.
    /// </summary>
    public void jumpButton(string jumpButton)
    {
        jumped = true;
    }

    /// <summary>
    /// Raises the deployed flag and hides the mobile flight panels. On mobile, Update then shows
    /// the panels for the current moveState again on the next frame.
    /// </summary>
    public void deployButton(string deployButton)
    {
        deployed = true;

        uiMob_onExit.SetActive(false);
        uiMob_freefall.SetActive(false);
        uiMob_canopy.SetActive(false);
        uiMob_canopyLT.SetActive(false);
        ui_splash.SetActive(false);
        ui_ConfigButtons.SetActive(true);
    }
}
