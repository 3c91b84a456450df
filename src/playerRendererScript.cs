/*
 * Controls what the player model shows: jumpsuit, shoes, helmet, eyewear, altimeter, camera,
 * container and both canopy sets, plus the trees and wingsuit gates in the scene. Update reads the
 * selections held in setupConfigManager.instance. While the render state is staticChange, it
 * switches on the chosen variant of each gear family, switches off its siblings, and writes
 * materials to renderers and to the shared mats array. The static pass runs every frame for the
 * first half second after Start, and after that only while the player's moveState is paused. Small
 * methods show and hide the canopy groups and record a deployment stage in rigStatus. LateUpdate
 * shrinks the ninecell canopy bones once canScaleCanopy is set.
 */
using UnityEngine;

/// <summary>
/// The class keeps only Inspector-assigned scene references and a little per-frame state. Every
/// gear choice comes from setupConfigManager.instance, so changing what the player wears means
/// changing that manager, not these fields. Each GameObject and Material field used below must be
/// assigned before its branch runs. The code calls SetActive, GetComponent and material setters on
/// them directly, so an unassigned reference throws when its branch is reached.
/// </summary>
public class playerRendererScript : MonoBehaviour
{
    /// <summary>
    /// trees and wsGatesObj are switched at the end of the static pass. PlayerScript and altiScript
    /// are GameObjects. The code fetches their playerScript and altiScript components with
    /// GetComponent each time it needs them rather than storing the components.
    /// </summary>
    public GameObject trees, wsGatesObj, PlayerScript, configScript, altiScript;
    /// <summary>
    /// jumperSlick is the body for suitConfiguration 0 and 1 and takes its whole materials array
    /// from mats. jumperWS is the body for configuration 2 and gets a single material assigned
    /// directly. The wsFoot and wsHand objects and the two foot trails work as opposite sets: Start
    /// hides all six, and Update later shows either the trails or the wingsuit pieces, depending on
    /// suitConfiguration.
    /// </summary>
    public GameObject jumperSlick, jumperWS, rShoe, lShoe, wsFootL, wsFootR, wsHandL, wsHandR, footLTrail, footRTrail;
    /// <summary>
    /// allCanopy is the parent of bridle, pc, canopy, slider, lines and risers. Deactivating the
    /// parent hides all of them whatever their own flags are, so the deployment methods set the
    /// parent and then pick which children show. canopy, pc, lines and slider must each carry a
    /// SkinnedMeshRenderer, because the static pass writes tsunami materials to them.
    /// </summary>
    public GameObject allCanopy, bridle, pc, canopy, slider, lines, risers, main;
    /// <summary>
    /// Starts false in Start and becomes true in canopyOut and skyCanopyOut. LateUpdate halves the
    /// ninecell bones only while this is true and canopyType is 1. Nothing in this class sets it
    /// back to false after a deployment.
    /// </summary>
    public bool canScaleCanopy;
    /// <summary>
    /// These are the bones LateUpdate rescales: the canopy bone's scale and z position, and the
    /// full local positions of both bridle bones and the dbag bone. Each value is multiplied by
    /// 0.5.
    /// </summary>
    public GameObject ninecell_canopyBone, ninecell_bridleBone1, ninecell_bridleBone2, ninecell_dbagBone;
    /// <summary>
    /// ninecell_AllCanopy is the parent of the second canopy set. skyPCOut and skyCanopyOut write
    /// every child's flag explicitly, while killMainCanopy and nothingOut hide only the parent.
    /// ninecell_canopy, _pc, _lines and _slider need a SkinnedMeshRenderer, because the static pass
    /// writes the vulcan materials to them.
    /// </summary>
    public GameObject ninecell_AllCanopy, ninecell_canopy, ninecell_bridle,ninecell_dbag,ninecell_lfr,ninecell_rfr,      ninecell_lrr,ninecell_rrr,  ninecell_lines, ninecell_slider, ninecell_pc;

    //canopy material colors
    public Material vulcan_cNem_black, vulcan_cNem_blkpowerband, vulcan_cNem_factory, vulcan_cNem_orange, vulcan_cNem_whipowerband, vulcan_cNem_white, vulcan_cNem_yellow;
    /// <summary>
    /// Tsunami materials for the allCanopy set's canopy, pc, lines and slider. mutantTsunamiID 0 to
    /// 9 selects them in the order declared here, blackred first and whiyelbla last. The vulcan
    /// materials declared just above map vulcanCompNemID 0 to 6 in their declared order.
    /// </summary>
    public Material mutant_tsunami_blackred, mutant_tsunami_elektra, mutant_tsunami_jeb, mutant_tsunami_skyplay, mutant_tsunami_stripeblue, mutant_tsunami_stripegreen, mutant_tsunami_stripegrey, mutant_tsunami_stripered, mutant_tsunami_stripewhite, mutant_tsunami_whiyelbla;

    //slick color
    public Material lemmings, shaye, lutton, g3fhi;

    //sniper color
    public Material sniper_blackblack, sniper_blackwhite, sniper_blueblack, sniper_bluewhite, sniper_greenblack, sniper_greenwhite, sniper_purpleblack, sniper_purplewhite, sniper_redblack, sniper_redwhite, sniper_whiteblack, sniper_whitewhite;
    
    //hurricane plus suits materials
    public Material hurricanePlus_blue, hurricanePlus_blueCube, hurricanePlus_green, hurricanePlus_greenTri, hurricanePlus_jeb, hurricanePlus_pink, hurricanePlus_pinkCube,  hurricanePlus_purple, hurricanePlus_red, hurricanePlus_redTri,  hurricanePlus_white;

    //helmets
    public GameObject hel_d3Master, hel_d3_black, hel_d3_blue, hel_d3_grey, hel_d3_lightblue, hel_d3_limegreen, hel_d3_orange, hel_d3_pink, hel_d3_purple, hel_d3_red, hel_d3_white, hel_d3_yellow;
    /// <summary>
    /// Diesel helmet family: hel_dieselMaster is the parent. When helmetType is 3,
    /// helmet_dieselType 0 to 10 picks the children in declared order, black through yellow.
    /// </summary>
    public GameObject hel_dieselMaster, hel_diesel_black, hel_diesel_blue, hel_diesel_green, hel_diesel_grey, hel_diesel_lightblue, hel_diesel_orange, hel_diesel_pink, hel_diesel_purple, hel_diesel_red, hel_diesel_white, hel_diesel_yellow;
    /// <summary>
    /// Firefly helmet family: when helmetType is 1, helmet_fireflyType 0 to 14 selects beige
    /// through yellow in declared order. hel_fireflyMaster is the parent that the other helmet
    /// families switch off.
    /// </summary>
    public GameObject hel_fireflyMaster, hel_fireflypro_beige, hel_fireflypro_black, hel_fireflypro_bluegrey, hel_fireflypro_brown, hel_fireflypro_burgendy,  hel_fireflypro_deepblue, hel_fireflypro_forestgreen, hel_fireflypro_fuschia, hel_fireflypro_grey,   hel_fireflypro_lavender, hel_fireflypro_lightgrey, hel_fireflypro_orange, hel_fireflypro_red, hel_fireflypro_white, hel_fireflypro_yellow;
    /// <summary>
    /// Notec helmet family: when helmetType is 0, helmet_notecType 0 to 8 selects blue, classic,
    /// classicx, gold, green, red, stickerbomb, white and whitex, in that declared order.
    /// </summary>
    public GameObject hel_notecMaster, hel_notec_blue, hel_notec_classic, hel_notec_classicx, hel_notec_gold, hel_notec_green, hel_notec_red, hel_notec_stickerbomb, hel_notec_white, hel_notec_whitex;

    /// <summary>
    /// False for the first half second after Start. isCooledMethod sets it to true through Invoke,
    /// and from then on the static gear pass runs only while the player is paused.
    /// </summary>
    bool isCooledDown;
    /// <summary>
    /// noPro and actionCam are the two camera objects; each is moved to a per-helmet local position
    /// when shown. analogMaster is the parent of analog_black through analog_yellow, which
    /// alti_analogType 0 to 9 selects when altiType is 1.
    /// </summary>
    public GameObject noPro, actionCam, analogMaster, analog_black, analog_blue, analog_green, analog_grey, analog_orange, analog_pink, analog_purple, analog_red, analog_white, analog_yellow;
    /// <summary>
    /// digitalMaster is the parent of twelve variants. When altiType is 2, alti_digitalType 0 to 11
    /// selects digital_black, blue, camo, dwhite, green, grey, orange, pink, purple, red, white and
    /// yellow, in that order.
    /// </summary>
    public GameObject digitalMaster, digital_black, digital_blue, digital_camo, digital_dwhite, digital_green, digital_grey, digital_orange, digital_pink, digital_purple, digital_red, digital_white, digital_yellow;
    /// <summary>
    /// eyewearType 1 uses kroopsMaster. eyewear_skyType 0 to 5 picks blue, clear, mint, red, tinted
    /// and yellow in declared order.
    /// </summary>
    public GameObject kroopsMaster, kroops_blue, kroops_clear, kroops_mint, kroops_red, kroops_tinted, kroops_yellow;
    /// <summary>
    /// eyewearType 2 uses skiMaster. eyewear_skiType 0 to 7 picks ski_bxl through ski_vm in
    /// declared order.
    /// </summary>
    public GameObject skiMaster, ski_bxl, ski_drake, ski_greendream, ski_horizon, ski_luma, ski_spectrum, ski_vk, ski_vm;
    /// <summary>
    /// eyewearType 3 uses spitfireMaster. eyewear_spitfireType 0 to 7 picks spitfire_dead through
    /// spitfire_unicorn in declared order.
    /// </summary>
    public GameObject spitfireMaster, spitfire_dead, spitfire_miami, spitfire_midas, spitfire_morningmist, spitfire_night, spitfire_sunrise, spitfire_tropic, spitfire_unicorn;
    /// <summary>
    /// eyewearType 0 uses sunniesMaster. eyewear_sunglassesType 0 to 9 picks sunnies_blue through
    /// sunnies_sunn in declared order.
    /// </summary>
    public GameObject sunniesMaster, sunnies_blue, sunnies_brown, sunnies_cocktail, sunnies_midnight, sunnies_motobro, sunnies_oasis, sunnies_original, sunnies_rave, sunnies_red, sunnies_sunn;

    //tornado main
    public GameObject tornadoMain, tornadoInternal;
    //tornado master
    public GameObject tornadoMaster;
    //tornado mains materials
    public Material tornadoTex_bluedream, tornadoTex_goblin, tornadoTex_royal, tornadoTex_redeye, tornadoTex_banana, tornadoTex_whitelightning, tornadoTex_greencamo, tornadoTex_bluecamo, tornadoTex_pinkcamo, tornadoTex_cottoncandy, tornadoTex_blackout;

    //fang
    public GameObject fang;
    /// <summary>
    /// fang and tornadoMain are the renderers that receive the container material. fangMaster and
    /// tornadoMaster are their parents, shown for rigType 1 and 0 respectively. Both material lists
    /// are indexed 0 to 10 in declared order: mutantTornadoID picks a tornado material and
    /// serpentusFangID picks a fang material.
    /// </summary>
    public GameObject fangMaster;
    //fang textures
    public Material fangTex_sstripe, fangTex_bstripe, fangTex_gstripe, fangTex_ystripe, fangTex_rstripe, fangTex_redback, fangTex_rasta, fangTex_punk, fangTex_ltn, fangTex_jpxn, fangTex_f4l;

    /// <summary>
    /// While playerScript.isReserveCanopy is true, this replaces the tsunami material on canopy
    /// only. pc, lines and slider keep their tsunami material.
    /// </summary>
    public Material yellowReserve;
    /// <summary>
    /// Deployment stage written by the methods below: 0 from nothingOut, 1 from pcOut or skyPCOut,
    /// 2 from canopyOut, unpackedOut or skyCanopyOut, and 3 from rigHasCutaway or noFreeBag. The
    /// other three reserve methods write 4, 5 and 6. This class only writes the value and never
    /// branches on it.
    /// </summary>
    public int rigStatus = 0;

    /// <summary>
    /// Switched on by showWSLimbs; no method in this class hides it again.
    /// </summary>
    public GameObject wsLimbs;

    /// <summary>
    /// Two-slot array created in Start. At the end of each static pass it is assigned as
    /// jumperSlick's whole materials array. Slot 0 holds the slick or sniper suit material, and
    /// slot 1 holds the tornado or fang container material. A slot keeps its last value when no
    /// branch writes it. For example, with suitConfiguration 2, slot 0 is left as it was.
    /// </summary>
    public Material[] mats;
    /// <summary>
    /// staticChange runs the full gear pass and dynamicChange skips it. Update recomputes the mode
    /// every frame before using it.
    /// </summary>
    public enum RenderState { dynamicChange, staticChange, };
    /// <summary>
    /// Public, but Update overwrites it every frame before the switch reads it. A value set in the
    /// Inspector or by another script does not survive past the next Update.
    /// </summary>
    public RenderState renderState;
    /// <summary>
    /// Hides both canopy sets by their parents only. The child flags of bridle, pc, canopy and the
    /// ninecell parts stay as they were. A later call that reactivates a parent without writing its
    /// children, such as showReserve, therefore brings back whichever children were last enabled.
    /// Resets rigStatus to 0 and leaves canScaleCanopy unchanged.
    /// </summary>
    public void nothingOut()
    {
        allCanopy.SetActive(false);
        ninecell_AllCanopy.SetActive(false);
        Debug.Log("hide all canopy");
        rigStatus = 0;  //NOTHING
    }

    /// <summary>
    /// Shows allCanopy with only bridle and pc enabled; canopy, slider, lines and risers are
    /// disabled. Records stage 1. Because it writes every child flag, the result is the same
    /// whichever state came before.
    /// </summary>
    void pcOut()
    {
        allCanopy.SetActive(true);
        bridle.SetActive(true);
        pc.SetActive(true);
        canopy.SetActive(false);
        slider.SetActive(false);
        lines.SetActive(false);
        risers.SetActive(false);
        Debug.Log("hide all canopy except pc");
        rigStatus = 1;   //PC
    }

    /// <summary>
    /// Enables allCanopy and all six of its children and records stage 2. Also sets canScaleCanopy,
    /// which lets LateUpdate start halving the ninecell bones when canopyType is 1, even though the
    /// objects switched here belong to the allCanopy set.
    /// </summary>
    public void canopyOut()
    {
        allCanopy.SetActive(true);
        bridle.SetActive(true);
        pc.SetActive(true);
        canopy.SetActive(true);
        slider.SetActive(true);
        lines.SetActive(true);
        risers.SetActive(true);
        Debug.Log("show all canopy");
        rigStatus = 2;   //FINAL
        canScaleCanopy = true;
    }

    /// <summary>
    /// Shows the same set as canopyOut minus bridle and pc, and records the same rigStatus 2. It
    /// does not set canScaleCanopy, so the ninecell bone scaling in LateUpdate is not started from
    /// this path.
    /// </summary>
    void unpackedOut()
    {
        allCanopy.SetActive(true);
        bridle.SetActive(false);
        pc.SetActive(false);
        canopy.SetActive(true);
        slider.SetActive(true);
        lines.SetActive(true);
        risers.SetActive(true);
        Debug.Log("hide pc and show all canopy");
        rigStatus = 2;   //FINAL
    }

    /// <summary>
    /// Only changes rigStatus to 3. No object is shown or hidden, so any visual change has to come
    /// from another method.
    /// </summary>
    void rigHasCutaway()
    {
        rigStatus = 3;
    }

    /// <summary>
    /// Sets rigStatus to 4, with no visual change.
    /// </summary>
    void rigHasPulledReserve()
    {
        rigStatus = 4;
    }

    /// <summary>
    /// Sets rigStatus to 5, with no visual change.
    /// </summary>
    void rigHasOpenedReserveAfterCutaway()
    {
        rigStatus = 5;
    }

    /// <summary>
    /// Sets rigStatus to 6, with no visual change.
    /// </summary>
    void rigHasReserveOpeningFromAAD()
    {
        rigStatus = 6;  //AAD PC SEVERED
    }

    /// <summary>
    /// Hides bridle and pc and leaves allCanopy and its other children as they are. Logs and sets
    /// rigStatus to 3, the same value rigHasCutaway writes. killFreebag hides the same two objects
    /// without logging or touching rigStatus.
    /// </summary>
    void noFreeBag()
    {
        bridle.SetActive(false);
        pc.SetActive(false);
        Debug.Log("no freebag");
        rigStatus = 3;
    }

    /// <summary>
    /// Hides only the allCanopy slider; the ninecell slider is unaffected. pcOut, canopyOut and
    /// unpackedOut all write the slider flag again, so calling any of them afterwards undoes this.
    /// </summary>
    void removeSlider()
    {
        slider.SetActive(false);
    }

    /// <summary>
    /// Shows wsLimbs. Calling it again has no further effect, since the object is already active.
    /// </summary>
    void showWSLimbs()
    {
        wsLimbs.SetActive(true);
    }

    /// <summary>
    /// Ninecell counterpart of pcOut. Shows the parent, bridle, dbag, pc and the lfr, lrr, rfr and
    /// rrr objects, hides canopy, lines and slider, then records stage 1. Every ninecell child is
    /// written, so the result does not depend on the previous state.
    /// </summary>
    void skyPCOut()
    {
        ninecell_AllCanopy.SetActive(true);
        ninecell_bridle.SetActive(true);
        ninecell_canopy.SetActive(false);
        ninecell_dbag.SetActive(true);
        ninecell_lfr.SetActive(true);
        ninecell_lrr.SetActive(true);
        ninecell_rfr.SetActive(true);
        ninecell_rrr.SetActive(true);
        ninecell_lines.SetActive(false);
        ninecell_pc.SetActive(true);
        ninecell_slider.SetActive(false);

        rigStatus = 1;   //PC
    }

    /// <summary>
    /// Enables the ninecell parent and every child and records stage 2. Sets canScaleCanopy, which
    /// starts the bone halving in LateUpdate when canopyType is 1.
    /// </summary>
    void skyCanopyOut()
    {
        ninecell_AllCanopy.SetActive(true);
        ninecell_bridle.SetActive(true);
        ninecell_canopy.SetActive(true);
        ninecell_dbag.SetActive(true);
        ninecell_lfr.SetActive(true);
        ninecell_lrr.SetActive(true);
        ninecell_rfr.SetActive(true);
        ninecell_rrr.SetActive(true);
        ninecell_lines.SetActive(true);
        ninecell_pc.SetActive(true);
        ninecell_slider.SetActive(true);

        rigStatus = 2;
        canScaleCanopy = true;
    }

    /// <summary>
    /// Only reactivates allCanopy. The children return with whatever flags they last had, so what
    /// appears depends on which of pcOut, canopyOut, unpackedOut, noFreeBag or killFreebag ran
    /// before. rigStatus is unchanged.
    /// </summary>
    void showReserve()
    {
        allCanopy.SetActive(true);
    }

    /// <summary>
    /// Hides bridle and pc under allCanopy, without logging or changing rigStatus.
    /// </summary>
    void killFreebag()
    {
        bridle.SetActive(false);
        pc.SetActive(false);
    }

    /// <summary>
    /// Hides the whole ninecell set through its parent only. allCanopy is untouched, so the other
    /// set can stay visible.
    /// </summary>
    void killMainCanopy()
    {
        ninecell_AllCanopy.SetActive(false);
    }

    /// <summary>
    /// Target of the Invoke in Start. Invoke finds it by its name string, so renaming the method
    /// without updating that string leaves isCooledDown false. The static pass would then run every
    /// frame, paused or not.
    /// </summary>
    void isCooledMethod()
    {
        isCooledDown = true;
    }

    /// <summary>
    /// Resets per-instance state and hides the wingsuit hand and foot objects and both foot trails.
    /// Update shows the right set once altiScript's delayTimer passes 1. mats is created here, and
    /// Unity runs Start before the first Update of an enabled component, so the static pass always
    /// has the array.
    /// </summary>
    void Start()
    {
        playerScript pScript = PlayerScript.GetComponent<playerScript>();
        // Index 0 is the suit material and index 1 the container material. Both stay null until a
        // static-pass branch writes them; a slot whose ID matches no branch keeps its previous
        // value, null included.
        mats = new Material[2];
        canScaleCanopy = false;

        renderState = RenderState.staticChange;

        isCooledDown = false;
        // Schedules isCooledMethod for 0.5 seconds from now. Until it fires, Update forces
        // staticChange every frame regardless of moveState, so the chosen gear is applied during
        // that window even if the player is not paused.
        Invoke("isCooledMethod",0.5f);

        //turn off ws foot and hand trails & limbs
        wsFootL.SetActive(false);
        wsFootR.SetActive(false);
        wsHandL.SetActive(false);
        wsHandR.SetActive(false);
        footLTrail.SetActive(false);
        footRTrail.SetActive(false);
    }

    void Update()
    {
        // Trail and wingsuit-limb visibility waits until altiScript's delayTimer exceeds 1; before
        // that, the six objects keep the hidden state from Start. The block runs every frame
        // regardless of renderState, so it follows suitConfiguration even while the static pass is
        // skipped.
        if (altiScript.GetComponent<altiScript>().delayTimer > 1)
        {
            // Values 0 and 1 keep wingsuit hands and feet hidden and show the foot trails. Value 2
            // does the reverse. Any other value matches neither branch and leaves the six objects
            // as they were.
            if (setupConfigManager.instance.suitConfiguration < 2)
            {
                //turn off ws foot trail
                wsFootL.SetActive(false);
                // Writing all six flags every frame means a switch from configuration 2 back to 0
                // or 1 also hides pieces that were shown earlier.
                wsFootR.SetActive(false);
                wsHandL.SetActive(false);
                wsHandR.SetActive(false);
                footLTrail.SetActive(true);
                footRTrail.SetActive(true);
            }
            else if (setupConfigManager.instance.suitConfiguration == 2)
            {
                // For suitConfiguration 2, the wingsuit pieces replace the foot trails, matching
                // the jumperWS body chosen in the static pass.
                wsFootL.SetActive(true);
                wsFootR.SetActive(true);
                wsHandL.SetActive(true);
                wsHandR.SetActive(true);
                footLTrail.SetActive(false);
                footRTrail.SetActive(false);
            }
        }

        //checking for the cooldown
        //only change the jumpsuit color at the start of the game
        //after the initial configuration, change it for character effect states
        if(isCooledDown == true)    //we are cooled down, apply dynamic changes
        {
            // Fetched fresh so that this frame's moveState is read.
            playerScript pScript = PlayerScript.GetComponent<playerScript>();
            // The paused state keeps re-applying gear every frame. Any other state switches to
            // dynamic mode, which does nothing, so outside the pause the gear stays as it was
            // last set.
            if(pScript.moveState == playerScript.MoveState.paused)
            {
                renderState = RenderState.staticChange;
            }
            else  //all other velocity applicable states
            {
                renderState = RenderState.dynamicChange;
            }
        }
        else  //not cooled down, only static changes
        {
            // Before the cooldown fires, the static pass runs every frame whatever the player is
            // doing.
            renderState = RenderState.staticChange;
        }

        // Only the staticChange case does any work. Everything from it to the end of Update is the
        // gear pass, and the dynamicChange case exits at once.
        switch (renderState)
        {
          case RenderState.dynamicChange:
            break;

          // Static pass: every gear family is re-evaluated from setupConfigManager.instance on
          // each frame it runs. Setting a GameObject to its current active state is a no-op in
          // Unity, so repeating this every paused frame does not retrigger enable events. Families
          // are independent blocks. Within a family, an ID with no matching branch leaves that
          // family exactly as it was.
          case RenderState.staticChange:
            //jumpsuit & shoes
            if (setupConfigManager.instance.suitConfiguration == 0) //slick
            {
                // Slick and sniper share the jumperSlick mesh and the shoes. They differ only in
                // which material goes into mats[0].
                jumperSlick.SetActive(true);
                jumperWS.SetActive(false);
                //shoes
                this.rShoe.SetActive(true);
                this.lShoe.SetActive(true);

                // clothingID 0 to 3 selects g3fhi, lemmings, lutton and shaye, which is not their
                // declared order. An ID of 4 or more leaves mats[0] unchanged.
                if (setupConfigManager.instance.clothingID == 0) //g3fhi
                {
                    // Written only into the array. It reaches the renderer when the static pass
                    // later assigns mats to jumperSlick's materials.
                    this.mats[0] = this.g3fhi;
                }
                else if (setupConfigManager.instance.clothingID == 1) //lemmings
                {
                    this.mats[0] = this.lemmings;
                }
                else if (setupConfigManager.instance.clothingID == 2) //lutton
                {
                    this.mats[0] = this.lutton;
                }
                else if (setupConfigManager.instance.clothingID == 3) //shaye
                {
                    this.mats[0] = this.shaye;
                }
            }
            else if (setupConfigManager.instance.suitConfiguration == 1)    //sniper
            {
                // Sniper (suitConfiguration 1) uses the same body and shoe visibility as slick.
                jumperSlick.SetActive(true);
                jumperWS.SetActive(false);
                //shoes
                this.rShoe.SetActive(true);
                this.lShoe.SetActive(true);

                // horizontalSniperID 0 to 11 picks the sniper materials in declared order,
                // blackblack through whitewhite. For example, 5 selects greenwhite and 8 selects
                // redblack.
                if (setupConfigManager.instance.horizontalSniperID == 0)    //blackblack
                {
                    this.mats[0] = this.sniper_blackblack;
                }
                else if (setupConfigManager.instance.horizontalSniperID == 1)    //blackwhite
                {
                    this.mats[0] = this.sniper_blackwhite;
                }
                else if (setupConfigManager.instance.horizontalSniperID == 2)    //blueblack
                {
                    this.mats[0] = this.sniper_blueblack;
                }
                else if (setupConfigManager.instance.horizontalSniperID == 3)    //bluewhite
                {
                    this.mats[0] = this.sniper_bluewhite;
                }
                else if (setupConfigManager.instance.horizontalSniperID == 4)    //greenblack
                {
                    this.mats[0] = this.sniper_greenblack;
                }
                else if (setupConfigManager.instance.horizontalSniperID == 5)    //greenwhite
                {
                    this.mats[0] = this.sniper_greenwhite;
                }
                else if (setupConfigManager.instance.horizontalSniperID == 6)    //purpleblack
                {
                    this.mats[0] = this.sniper_purpleblack;
                }
                else if (setupConfigManager.instance.horizontalSniperID == 7)    //purplewhite
                {
                    this.mats[0] = this.sniper_purplewhite;
                }
                else if (setupConfigManager.instance.horizontalSniperID == 8)    //redblack
                {
                    this.mats[0] = this.sniper_redblack;
                }
                else if (setupConfigManager.instance.horizontalSniperID == 9)    //redwhite
                {
                    this.mats[0] = this.sniper_redwhite;
                }
                else if (setupConfigManager.instance.horizontalSniperID == 10)    //whiteblack
                {
                    this.mats[0] = this.sniper_whiteblack;
                }
                else if (setupConfigManager.instance.horizontalSniperID == 11)    //whitewhite
                {
                    // IDs above 11 fall through and keep the previous mats[0].
                    this.mats[0] = this.sniper_whitewhite;
                }
            }
            else if (setupConfigManager.instance.suitConfiguration == 2)    //hurricane plus
            {
                // suitConfiguration 2 switches to the jumperWS body and hides both shoes. mats is
                // not written in this branch, so mats[0] keeps its earlier content, which is still
                // assigned to the now hidden jumperSlick.
                jumperSlick.SetActive(false);
                jumperWS.SetActive(true);
                //shoes
                this.rShoe.SetActive(false);
                this.lShoe.SetActive(false);

                // wsID 0 to 10 picks the hurricanePlus materials in declared order, blue through
                // white; for example, 6 selects pinkCube. Unlike the slick body, the material goes
                // straight to jumperWS's SkinnedMeshRenderer rather than through mats. IDs above
                // 10 leave jumperWS's material as it was.
                if (setupConfigManager.instance.wsID == 0)
                {
                    jumperWS.GetComponent<SkinnedMeshRenderer>().material = hurricanePlus_blue;
                }
                else if (setupConfigManager.instance.wsID == 1)
                {
                    jumperWS.GetComponent<SkinnedMeshRenderer>().material = hurricanePlus_blueCube;
                }
                else if (setupConfigManager.instance.wsID == 2)
                {
                    jumperWS.GetComponent<SkinnedMeshRenderer>().material = hurricanePlus_green;
                }
                else if (setupConfigManager.instance.wsID == 3)
                {
                    jumperWS.GetComponent<SkinnedMeshRenderer>().material = hurricanePlus_greenTri;
                }
                else if (setupConfigManager.instance.wsID == 4)
                {
                    jumperWS.GetComponent<SkinnedMeshRenderer>().material = hurricanePlus_jeb;
                }
                else if (setupConfigManager.instance.wsID == 5)
                {
                    jumperWS.GetComponent<SkinnedMeshRenderer>().material = hurricanePlus_pink;
                }
                else if (setupConfigManager.instance.wsID == 6)
                {
                    jumperWS.GetComponent<SkinnedMeshRenderer>().material = hurricanePlus_pinkCube;
                }
                else if (setupConfigManager.instance.wsID == 7)
                {
                    jumperWS.GetComponent<SkinnedMeshRenderer>().material = hurricanePlus_purple;
                }
                else if (setupConfigManager.instance.wsID == 8)
                {
                    jumperWS.GetComponent<SkinnedMeshRenderer>().material = hurricanePlus_red;
                }
                else if (setupConfigManager.instance.wsID == 9)
                {
                    jumperWS.GetComponent<SkinnedMeshRenderer>().material = hurricanePlus_redTri;
                }
                else if (setupConfigManager.instance.wsID == 10)
                {
                    jumperWS.GetComponent<SkinnedMeshRenderer>().material = hurricanePlus_white;
                }

            }

            // rigType 0 shows the tornado parent and hides the fang one; 1 does the reverse. Any
            // other value leaves both as they were. The material chains further down also test
            // rigType, so only the shown container gets a material and mats[1] follows it.
            if (setupConfigManager.instance.rigType == 0)    //tornado
            {
                fangMaster.SetActive(false);
                tornadoMaster.SetActive(true);
            }
            else if (setupConfigManager.instance.rigType == 1)   //fang
            {
                fangMaster.SetActive(true);
                tornadoMaster.SetActive(false);
            }

            //HELMETS

            //NOTEC HELMETS
            if (setupConfigManager.instance.helmetType == 0 && setupConfigManager.instance.helmet_notecType == 0)    //notec_blue
            {
                //turn off others
                hel_d3Master.SetActive(false);
                // Notec family (helmetType 0). Each branch switches the three other helmet parents
                // off and hel_notecMaster on, so whichever family was shown before disappears in
                // the same frame.
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                //turn on chosen
                hel_notecMaster.SetActive(true);
                // One-hot selection: every branch writes all nine notec children, the chosen one
                // true and the rest false, so the result does not depend on which variant was
                // shown before. Adding a variant means adding a new branch and also a line to
                // every existing branch of this chain.
                hel_notec_blue.SetActive(true);
                hel_notec_classic.SetActive(false);
                hel_notec_classicx.SetActive(false);
                hel_notec_gold.SetActive(false);
                hel_notec_green.SetActive(false);
                hel_notec_red.SetActive(false);
                hel_notec_stickerbomb.SetActive(false);
                hel_notec_white.SetActive(false);
                hel_notec_whitex.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 0 && setupConfigManager.instance.helmet_notecType == 1)    //notec_classic
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                //turn on chosen
                hel_notecMaster.SetActive(true);
                hel_notec_blue.SetActive(false);
                hel_notec_classic.SetActive(true);
                hel_notec_classicx.SetActive(false);
                hel_notec_gold.SetActive(false);
                hel_notec_green.SetActive(false);
                hel_notec_red.SetActive(false);
                hel_notec_stickerbomb.SetActive(false);
                hel_notec_white.SetActive(false);
                hel_notec_whitex.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 0 && setupConfigManager.instance.helmet_notecType == 2)    //notec_classicx
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                //turn on chosen
                hel_notecMaster.SetActive(true);
                hel_notec_blue.SetActive(false);
                hel_notec_classic.SetActive(false);
                hel_notec_classicx.SetActive(true);
                hel_notec_gold.SetActive(false);
                hel_notec_green.SetActive(false);
                hel_notec_red.SetActive(false);
                hel_notec_stickerbomb.SetActive(false);
                hel_notec_white.SetActive(false);
                hel_notec_whitex.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 0 && setupConfigManager.instance.helmet_notecType == 3)    //notec_gold
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                //turn on chosen
                hel_notecMaster.SetActive(true);
                hel_notec_blue.SetActive(false);
                hel_notec_classic.SetActive(false);
                hel_notec_classicx.SetActive(false);
                hel_notec_gold.SetActive(true);
                hel_notec_green.SetActive(false);
                hel_notec_red.SetActive(false);
                hel_notec_stickerbomb.SetActive(false);
                hel_notec_white.SetActive(false);
                hel_notec_whitex.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 0 && setupConfigManager.instance.helmet_notecType == 4)    //notec_green
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                //turn on chosen
                hel_notecMaster.SetActive(true);
                hel_notec_blue.SetActive(false);
                hel_notec_classic.SetActive(false);
                hel_notec_classicx.SetActive(false);
                hel_notec_gold.SetActive(false);
                hel_notec_green.SetActive(true);
                hel_notec_red.SetActive(false);
                hel_notec_stickerbomb.SetActive(false);
                hel_notec_white.SetActive(false);
                hel_notec_whitex.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 0 && setupConfigManager.instance.helmet_notecType == 5)    //notec_red
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                //turn on chosen
                hel_notecMaster.SetActive(true);
                hel_notec_blue.SetActive(false);
                hel_notec_classic.SetActive(false);
                hel_notec_classicx.SetActive(false);
                hel_notec_gold.SetActive(false);
                hel_notec_green.SetActive(false);
                hel_notec_red.SetActive(true);
                hel_notec_stickerbomb.SetActive(false);
                hel_notec_white.SetActive(false);
                hel_notec_whitex.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 0 && setupConfigManager.instance.helmet_notecType == 6)    //notec bomb
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                //turn on chosen
                hel_notecMaster.SetActive(true);
                hel_notec_blue.SetActive(false);
                hel_notec_classic.SetActive(false);
                hel_notec_classicx.SetActive(false);
                hel_notec_gold.SetActive(false);
                hel_notec_green.SetActive(false);
                hel_notec_red.SetActive(false);
                hel_notec_stickerbomb.SetActive(true);
                hel_notec_white.SetActive(false);
                hel_notec_whitex.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 0 && setupConfigManager.instance.helmet_notecType == 7)    //notec_white
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                //turn on chosen
                hel_notecMaster.SetActive(true);
                hel_notec_blue.SetActive(false);
                hel_notec_classic.SetActive(false);
                hel_notec_classicx.SetActive(false);
                hel_notec_gold.SetActive(false);
                hel_notec_green.SetActive(false);
                hel_notec_red.SetActive(false);
                hel_notec_stickerbomb.SetActive(false);
                hel_notec_white.SetActive(true);
                hel_notec_whitex.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 0 && setupConfigManager.instance.helmet_notecType == 8)    //notec_whitex
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                //turn on chosen
                hel_notecMaster.SetActive(true);
                hel_notec_blue.SetActive(false);
                hel_notec_classic.SetActive(false);
                hel_notec_classicx.SetActive(false);
                hel_notec_gold.SetActive(false);
                hel_notec_green.SetActive(false);
                hel_notec_red.SetActive(false);
                hel_notec_stickerbomb.SetActive(false);
                hel_notec_white.SetActive(false);
                // helmet_notecType values above 8 match no branch. The notec children and all four
                // helmet parents then keep their previous flags, even though helmetType selects
                // this family.
                hel_notec_whitex.SetActive(true);
            }

            //FIREFLY HELMETS 
            if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 0)    //beige
            {
                //turn off others
                hel_d3Master.SetActive(false);
                // The firefly family (helmetType 1) is a separate if-chain, not an else of the
                // notec one. Because helmetType holds one value at a time, at most one family
                // chain matches per frame. Each firefly branch sets hel_fireflyMaster true and the
                // other three parents false.
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(true);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 1)    //black
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(true);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 2)    //bluegrey
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(true);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 3)    //brown
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(true);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 4)    //burgendy
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(true);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 5)    //deepblue
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(true);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 6)    //forestgreen
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(true);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 7)    //fuschia
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(true);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 8)    //grey
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(true);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 9)    //lavender
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(true);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 10)    //lightgrey
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(true);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 11)    //orange
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(true);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 12)    //red
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(true);
                this.hel_fireflypro_white.SetActive(false);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 13)    //white
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(true);
                this.hel_fireflypro_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 1 && setupConfigManager.instance.helmet_fireflyType == 14)    //yellow
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(true);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_fireflypro_beige.SetActive(false);
                this.hel_fireflypro_black.SetActive(false);
                this.hel_fireflypro_bluegrey.SetActive(false);
                this.hel_fireflypro_brown.SetActive(false);
                this.hel_fireflypro_burgendy.SetActive(false);
                this.hel_fireflypro_deepblue.SetActive(false);
                this.hel_fireflypro_forestgreen.SetActive(false);
                this.hel_fireflypro_fuschia.SetActive(false);
                this.hel_fireflypro_grey.SetActive(false);
                this.hel_fireflypro_lavender.SetActive(false);
                this.hel_fireflypro_lightgrey.SetActive(false);
                this.hel_fireflypro_orange.SetActive(false);
                this.hel_fireflypro_red.SetActive(false);
                this.hel_fireflypro_white.SetActive(false);
                // helmet_fireflyType values above 14 match nothing, leaving the firefly children
                // and all helmet parents as last set.
                this.hel_fireflypro_yellow.SetActive(true);
            }

            //D3 HELMETS
            if (setupConfigManager.instance.helmetType == 2 && setupConfigManager.instance.helmet_d3Type == 0)    //black
            {
                //turn off others
                hel_d3Master.SetActive(true);
                // D3 family (helmetType 2): hel_d3Master on and the other three parents off, then
                // one of eleven children on. helmet_d3Type 0 to 10 maps black, blue, grey,
                // lightblue, limegreen, orange, pink, purple, red, white and yellow; for example,
                // 3 shows lightblue.
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_d3_black.SetActive(true);
                this.hel_d3_blue.SetActive(false);
                this.hel_d3_grey.SetActive(false);
                this.hel_d3_lightblue.SetActive(false);
                this.hel_d3_limegreen.SetActive(false);
                this.hel_d3_orange.SetActive(false);
                this.hel_d3_pink.SetActive(false);
                this.hel_d3_purple.SetActive(false);
                this.hel_d3_red.SetActive(false);
                this.hel_d3_white.SetActive(false);
                this.hel_d3_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 2 && setupConfigManager.instance.helmet_d3Type == 1)    //blue
            {
                //turn off others
                hel_d3Master.SetActive(true);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_d3_black.SetActive(false);
                this.hel_d3_blue.SetActive(true);
                this.hel_d3_grey.SetActive(false);
                this.hel_d3_lightblue.SetActive(false);
                this.hel_d3_limegreen.SetActive(false);
                this.hel_d3_orange.SetActive(false);
                this.hel_d3_pink.SetActive(false);
                this.hel_d3_purple.SetActive(false);
                this.hel_d3_red.SetActive(false);
                this.hel_d3_white.SetActive(false);
                this.hel_d3_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 2 && setupConfigManager.instance.helmet_d3Type == 2)    //grey
            {
                //turn off others
                hel_d3Master.SetActive(true);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_d3_black.SetActive(false);
                this.hel_d3_blue.SetActive(false);
                this.hel_d3_grey.SetActive(true);
                this.hel_d3_lightblue.SetActive(false);
                this.hel_d3_limegreen.SetActive(false);
                this.hel_d3_orange.SetActive(false);
                this.hel_d3_pink.SetActive(false);
                this.hel_d3_purple.SetActive(false);
                this.hel_d3_red.SetActive(false);
                this.hel_d3_white.SetActive(false);
                this.hel_d3_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 2 && setupConfigManager.instance.helmet_d3Type == 3)    //lightblue
            {
                //turn off others
                hel_d3Master.SetActive(true);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_d3_black.SetActive(false);
                this.hel_d3_blue.SetActive(false);
                this.hel_d3_grey.SetActive(false);
                this.hel_d3_lightblue.SetActive(true);
                this.hel_d3_limegreen.SetActive(false);
                this.hel_d3_orange.SetActive(false);
                this.hel_d3_pink.SetActive(false);
                this.hel_d3_purple.SetActive(false);
                this.hel_d3_red.SetActive(false);
                this.hel_d3_white.SetActive(false);
                this.hel_d3_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 2 && setupConfigManager.instance.helmet_d3Type == 4)    //limegreen
            {
                //turn off others
                hel_d3Master.SetActive(true);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_d3_black.SetActive(false);
                this.hel_d3_blue.SetActive(false);
                this.hel_d3_grey.SetActive(false);
                this.hel_d3_lightblue.SetActive(false);
                this.hel_d3_limegreen.SetActive(true);
                this.hel_d3_orange.SetActive(false);
                this.hel_d3_pink.SetActive(false);
                this.hel_d3_purple.SetActive(false);
                this.hel_d3_red.SetActive(false);
                this.hel_d3_white.SetActive(false);
                this.hel_d3_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 2 && setupConfigManager.instance.helmet_d3Type == 5)    //orange
            {
                //turn off others
                hel_d3Master.SetActive(true);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_d3_black.SetActive(false);
                this.hel_d3_blue.SetActive(false);
                this.hel_d3_grey.SetActive(false);
                this.hel_d3_lightblue.SetActive(false);
                this.hel_d3_limegreen.SetActive(false);
                this.hel_d3_orange.SetActive(true);
                this.hel_d3_pink.SetActive(false);
                this.hel_d3_purple.SetActive(false);
                this.hel_d3_red.SetActive(false);
                this.hel_d3_white.SetActive(false);
                this.hel_d3_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 2 && setupConfigManager.instance.helmet_d3Type == 6)    //pink
            {
                //turn off others
                hel_d3Master.SetActive(true);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_d3_black.SetActive(false);
                this.hel_d3_blue.SetActive(false);
                this.hel_d3_grey.SetActive(false);
                this.hel_d3_lightblue.SetActive(false);
                this.hel_d3_limegreen.SetActive(false);
                this.hel_d3_orange.SetActive(false);
                this.hel_d3_pink.SetActive(true);
                this.hel_d3_purple.SetActive(false);
                this.hel_d3_red.SetActive(false);
                this.hel_d3_white.SetActive(false);
                this.hel_d3_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 2 && setupConfigManager.instance.helmet_d3Type == 7)    //purple
            {
                //turn off others
                hel_d3Master.SetActive(true);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_d3_black.SetActive(false);
                this.hel_d3_blue.SetActive(false);
                this.hel_d3_grey.SetActive(false);
                this.hel_d3_lightblue.SetActive(false);
                this.hel_d3_limegreen.SetActive(false);
                this.hel_d3_orange.SetActive(false);
                this.hel_d3_pink.SetActive(false);
                this.hel_d3_purple.SetActive(true);
                this.hel_d3_red.SetActive(false);
                this.hel_d3_white.SetActive(false);
                this.hel_d3_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 2 && setupConfigManager.instance.helmet_d3Type == 8)    //red
            {
                //turn off others
                hel_d3Master.SetActive(true);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_d3_black.SetActive(false);
                this.hel_d3_blue.SetActive(false);
                this.hel_d3_grey.SetActive(false);
                this.hel_d3_lightblue.SetActive(false);
                this.hel_d3_limegreen.SetActive(false);
                this.hel_d3_orange.SetActive(false);
                this.hel_d3_pink.SetActive(false);
                this.hel_d3_purple.SetActive(false);
                this.hel_d3_red.SetActive(true);
                this.hel_d3_white.SetActive(false);
                this.hel_d3_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 2 && setupConfigManager.instance.helmet_d3Type == 9)    //white
            {
                //turn off others
                hel_d3Master.SetActive(true);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_d3_black.SetActive(false);
                this.hel_d3_blue.SetActive(false);
                this.hel_d3_grey.SetActive(false);
                this.hel_d3_lightblue.SetActive(false);
                this.hel_d3_limegreen.SetActive(false);
                this.hel_d3_orange.SetActive(false);
                this.hel_d3_pink.SetActive(false);
                this.hel_d3_purple.SetActive(false);
                this.hel_d3_red.SetActive(false);
                this.hel_d3_white.SetActive(true);
                this.hel_d3_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 2 && setupConfigManager.instance.helmet_d3Type == 10)    //yellow
            {
                //turn off others
                hel_d3Master.SetActive(true);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(false);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_d3_black.SetActive(false);
                this.hel_d3_blue.SetActive(false);
                this.hel_d3_grey.SetActive(false);
                this.hel_d3_lightblue.SetActive(false);
                this.hel_d3_limegreen.SetActive(false);
                this.hel_d3_orange.SetActive(false);
                this.hel_d3_pink.SetActive(false);
                this.hel_d3_purple.SetActive(false);
                this.hel_d3_red.SetActive(false);
                this.hel_d3_white.SetActive(false);
                // helmet_d3Type values above 10 leave the d3 children unchanged.
                this.hel_d3_yellow.SetActive(true);
            }

            //DIESEL HELMETS
            if (setupConfigManager.instance.helmetType == 3 && setupConfigManager.instance.helmet_dieselType == 0)    //black
            {
                //turn off others
                hel_d3Master.SetActive(false);
                // Diesel family (helmetType 3): hel_dieselMaster on and the others off. A
                // helmetType of 4 or more matches none of the four chains, so the helmet shown
                // before stays.
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(true);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_diesel_black.SetActive(true);
                this.hel_diesel_blue.SetActive(false);
                this.hel_diesel_green.SetActive(false);
                this.hel_diesel_grey.SetActive(false);
                this.hel_diesel_lightblue.SetActive(false);
                this.hel_diesel_orange.SetActive(false);
                this.hel_diesel_pink.SetActive(false);
                this.hel_diesel_purple.SetActive(false);
                this.hel_diesel_red.SetActive(false);
                this.hel_diesel_white.SetActive(false);
                this.hel_diesel_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 3 && setupConfigManager.instance.helmet_dieselType == 1)    //blue
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(true);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_diesel_black.SetActive(false);
                this.hel_diesel_blue.SetActive(true);
                this.hel_diesel_green.SetActive(false);
                this.hel_diesel_grey.SetActive(false);
                this.hel_diesel_lightblue.SetActive(false);
                this.hel_diesel_orange.SetActive(false);
                this.hel_diesel_pink.SetActive(false);
                this.hel_diesel_purple.SetActive(false);
                this.hel_diesel_red.SetActive(false);
                this.hel_diesel_white.SetActive(false);
                this.hel_diesel_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 3 && setupConfigManager.instance.helmet_dieselType == 2)    //green
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(true);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_diesel_black.SetActive(false);
                this.hel_diesel_blue.SetActive(false);
                this.hel_diesel_green.SetActive(true);
                this.hel_diesel_grey.SetActive(false);
                this.hel_diesel_lightblue.SetActive(false);
                this.hel_diesel_orange.SetActive(false);
                this.hel_diesel_pink.SetActive(false);
                this.hel_diesel_purple.SetActive(false);
                this.hel_diesel_red.SetActive(false);
                this.hel_diesel_white.SetActive(false);
                this.hel_diesel_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 3 && setupConfigManager.instance.helmet_dieselType == 3)    //grey
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(true);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_diesel_black.SetActive(false);
                this.hel_diesel_blue.SetActive(false);
                this.hel_diesel_green.SetActive(false);
                this.hel_diesel_grey.SetActive(true);
                this.hel_diesel_lightblue.SetActive(false);
                this.hel_diesel_orange.SetActive(false);
                this.hel_diesel_pink.SetActive(false);
                this.hel_diesel_purple.SetActive(false);
                this.hel_diesel_red.SetActive(false);
                this.hel_diesel_white.SetActive(false);
                this.hel_diesel_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 3 && setupConfigManager.instance.helmet_dieselType == 4)    //lightblue
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(true);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_diesel_black.SetActive(false);
                this.hel_diesel_blue.SetActive(false);
                this.hel_diesel_green.SetActive(false);
                this.hel_diesel_grey.SetActive(false);
                this.hel_diesel_lightblue.SetActive(true);
                this.hel_diesel_orange.SetActive(false);
                this.hel_diesel_pink.SetActive(false);
                this.hel_diesel_purple.SetActive(false);
                this.hel_diesel_red.SetActive(false);
                this.hel_diesel_white.SetActive(false);
                this.hel_diesel_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 3 && setupConfigManager.instance.helmet_dieselType == 5)    //orange
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(true);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_diesel_black.SetActive(false);
                this.hel_diesel_blue.SetActive(false);
                this.hel_diesel_green.SetActive(false);
                this.hel_diesel_grey.SetActive(false);
                this.hel_diesel_lightblue.SetActive(false);
                this.hel_diesel_orange.SetActive(true);
                this.hel_diesel_pink.SetActive(false);
                this.hel_diesel_purple.SetActive(false);
                this.hel_diesel_red.SetActive(false);
                this.hel_diesel_white.SetActive(false);
                this.hel_diesel_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 3 && setupConfigManager.instance.helmet_dieselType == 6)    //pink
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(true);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_diesel_black.SetActive(false);
                this.hel_diesel_blue.SetActive(false);
                this.hel_diesel_green.SetActive(false);
                this.hel_diesel_grey.SetActive(false);
                this.hel_diesel_lightblue.SetActive(false);
                this.hel_diesel_orange.SetActive(false);
                this.hel_diesel_pink.SetActive(true);
                this.hel_diesel_purple.SetActive(false);
                this.hel_diesel_red.SetActive(false);
                this.hel_diesel_white.SetActive(false);
                this.hel_diesel_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 3 && setupConfigManager.instance.helmet_dieselType == 7)    //purple
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(true);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_diesel_black.SetActive(false);
                this.hel_diesel_blue.SetActive(false);
                this.hel_diesel_green.SetActive(false);
                this.hel_diesel_grey.SetActive(false);
                this.hel_diesel_lightblue.SetActive(false);
                this.hel_diesel_orange.SetActive(false);
                this.hel_diesel_pink.SetActive(false);
                this.hel_diesel_purple.SetActive(true);
                this.hel_diesel_red.SetActive(false);
                this.hel_diesel_white.SetActive(false);
                this.hel_diesel_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 3 && setupConfigManager.instance.helmet_dieselType == 8)    //red
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(true);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_diesel_black.SetActive(false);
                this.hel_diesel_blue.SetActive(false);
                this.hel_diesel_green.SetActive(false);
                this.hel_diesel_grey.SetActive(false);
                this.hel_diesel_lightblue.SetActive(false);
                this.hel_diesel_orange.SetActive(false);
                this.hel_diesel_pink.SetActive(false);
                this.hel_diesel_purple.SetActive(false);
                this.hel_diesel_red.SetActive(true);
                this.hel_diesel_white.SetActive(false);
                this.hel_diesel_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 3 && setupConfigManager.instance.helmet_dieselType == 9)    //white
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(true);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_diesel_black.SetActive(false);
                this.hel_diesel_blue.SetActive(false);
                this.hel_diesel_green.SetActive(false);
                this.hel_diesel_grey.SetActive(false);
                this.hel_diesel_lightblue.SetActive(false);
                this.hel_diesel_orange.SetActive(false);
                this.hel_diesel_pink.SetActive(false);
                this.hel_diesel_purple.SetActive(false);
                this.hel_diesel_red.SetActive(false);
                this.hel_diesel_white.SetActive(true);
                this.hel_diesel_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.helmetType == 3 && setupConfigManager.instance.helmet_dieselType == 10)    //yellow
            {
                //turn off others
                hel_d3Master.SetActive(false);
                hel_fireflyMaster.SetActive(false);
                hel_dieselMaster.SetActive(true);
                hel_notecMaster.SetActive(false);
                //turn on chosen
                this.hel_diesel_black.SetActive(false);
                this.hel_diesel_blue.SetActive(false);
                this.hel_diesel_green.SetActive(false);
                this.hel_diesel_grey.SetActive(false);
                this.hel_diesel_lightblue.SetActive(false);
                this.hel_diesel_orange.SetActive(false);
                this.hel_diesel_pink.SetActive(false);
                this.hel_diesel_purple.SetActive(false);
                this.hel_diesel_red.SetActive(false);
                this.hel_diesel_white.SetActive(false);
                // Eleven diesel variants, 0 to 10. Higher helmet_dieselType values fall through
                // without changing anything.
                this.hel_diesel_yellow.SetActive(true);
            }

            //eyewear
            //sunglasses
            if (setupConfigManager.instance.eyewearType == 0 && setupConfigManager.instance.eyewear_sunglassesType == 0)    //sunnies_blue
            {
                //turn off others
                spitfireMaster.SetActive(false);
                // Eyewear works like the helmets. eyewearType picks the family, and each branch
                // turns its own parent on and the other three eyewear parents off. eyewearType 0
                // is the sunnies family.
                sunniesMaster.SetActive(true);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                sunnies_blue.SetActive(true);
                // Ten sunnies children are written one-hot from eyewear_sunglassesType 0 to 9.
                sunnies_brown.SetActive(false);
                sunnies_cocktail.SetActive(false);
                sunnies_midnight.SetActive(false);
                sunnies_motobro.SetActive(false);
                sunnies_oasis.SetActive(false);
                sunnies_original.SetActive(false);
                sunnies_rave.SetActive(false);
                sunnies_red.SetActive(false);
                sunnies_sunn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 0 && setupConfigManager.instance.eyewear_sunglassesType == 1)    //sunnies_brown
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(true);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                sunnies_blue.SetActive(false);
                sunnies_brown.SetActive(true);
                sunnies_cocktail.SetActive(false);
                sunnies_midnight.SetActive(false);
                sunnies_motobro.SetActive(false);
                sunnies_oasis.SetActive(false);
                sunnies_original.SetActive(false);
                sunnies_rave.SetActive(false);
                sunnies_red.SetActive(false);
                sunnies_sunn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 0 && setupConfigManager.instance.eyewear_sunglassesType == 2)    //sunnies_cocktail
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(true);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                sunnies_blue.SetActive(false);
                sunnies_brown.SetActive(false);
                sunnies_cocktail.SetActive(true);
                sunnies_midnight.SetActive(false);
                sunnies_motobro.SetActive(false);
                sunnies_oasis.SetActive(false);
                sunnies_original.SetActive(false);
                sunnies_rave.SetActive(false);
                sunnies_red.SetActive(false);
                sunnies_sunn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 0 && setupConfigManager.instance.eyewear_sunglassesType == 3)    //sunnies_midnight
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(true);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                sunnies_blue.SetActive(false);
                sunnies_brown.SetActive(false);
                sunnies_cocktail.SetActive(false);
                sunnies_midnight.SetActive(true);
                sunnies_motobro.SetActive(false);
                sunnies_oasis.SetActive(false);
                sunnies_original.SetActive(false);
                sunnies_rave.SetActive(false);
                sunnies_red.SetActive(false);
                sunnies_sunn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 0 && setupConfigManager.instance.eyewear_sunglassesType == 4)    //sunnies_motobro
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(true);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                sunnies_blue.SetActive(false);
                sunnies_brown.SetActive(false);
                sunnies_cocktail.SetActive(false);
                sunnies_midnight.SetActive(false);
                sunnies_motobro.SetActive(true);
                sunnies_oasis.SetActive(false);
                sunnies_original.SetActive(false);
                sunnies_rave.SetActive(false);
                sunnies_red.SetActive(false);
                sunnies_sunn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 0 && setupConfigManager.instance.eyewear_sunglassesType == 5)    //sunnies_oasis
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(true);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                sunnies_blue.SetActive(false);
                sunnies_brown.SetActive(false);
                sunnies_cocktail.SetActive(false);
                sunnies_midnight.SetActive(false);
                sunnies_motobro.SetActive(false);
                sunnies_oasis.SetActive(true);
                sunnies_original.SetActive(false);
                sunnies_rave.SetActive(false);
                sunnies_red.SetActive(false);
                sunnies_sunn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 0 && setupConfigManager.instance.eyewear_sunglassesType == 6)    //sunnies_original
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(true);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                sunnies_blue.SetActive(false);
                sunnies_brown.SetActive(false);
                sunnies_cocktail.SetActive(false);
                sunnies_midnight.SetActive(false);
                sunnies_motobro.SetActive(false);
                sunnies_oasis.SetActive(false);
                sunnies_original.SetActive(true);
                sunnies_rave.SetActive(false);
                sunnies_red.SetActive(false);
                sunnies_sunn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 0 && setupConfigManager.instance.eyewear_sunglassesType == 7)    //sunnies_rave
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(true);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                sunnies_blue.SetActive(false);
                sunnies_brown.SetActive(false);
                sunnies_cocktail.SetActive(false);
                sunnies_midnight.SetActive(false);
                sunnies_motobro.SetActive(false);
                sunnies_oasis.SetActive(false);
                sunnies_original.SetActive(false);
                sunnies_rave.SetActive(true);
                sunnies_red.SetActive(false);
                sunnies_sunn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 0 && setupConfigManager.instance.eyewear_sunglassesType == 8)    //sunnies_red
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(true);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                sunnies_blue.SetActive(false);
                sunnies_brown.SetActive(false);
                sunnies_cocktail.SetActive(false);
                sunnies_midnight.SetActive(false);
                sunnies_motobro.SetActive(false);
                sunnies_oasis.SetActive(false);
                sunnies_original.SetActive(false);
                sunnies_rave.SetActive(false);
                sunnies_red.SetActive(true);
                sunnies_sunn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 0 && setupConfigManager.instance.eyewear_sunglassesType == 9)    //sunnies_sunn
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(true);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                sunnies_blue.SetActive(false);
                sunnies_brown.SetActive(false);
                sunnies_cocktail.SetActive(false);
                sunnies_midnight.SetActive(false);
                sunnies_motobro.SetActive(false);
                sunnies_oasis.SetActive(false);
                sunnies_original.SetActive(false);
                sunnies_rave.SetActive(false);
                sunnies_red.SetActive(false);
                // eyewear_sunglassesType 9 shows sunnies_sunn; 10 or more keeps the previous pair
                // shown.
                sunnies_sunn.SetActive(true);
            }

            //skykrooppz
            if (setupConfigManager.instance.eyewearType == 1 && setupConfigManager.instance.eyewear_skyType == 0)    //kroops_blue
            {
                //turn off others
                spitfireMaster.SetActive(false);
                // eyewearType 1 shows kroopsMaster and one of its six children, chosen by
                // eyewear_skyType.
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(true);
                //turn on chosen
                kroops_blue.SetActive(true);
                kroops_clear.SetActive(false);
                kroops_mint.SetActive(false);
                kroops_red.SetActive(false);
                kroops_tinted.SetActive(false);
                // Kroops types above 5 keep the previous lens shown.
                kroops_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 1 && setupConfigManager.instance.eyewear_skyType == 1)    //kroops_clear
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(true);
                //turn on chosen
                kroops_blue.SetActive(false);
                kroops_clear.SetActive(true);
                kroops_mint.SetActive(false);
                kroops_red.SetActive(false);
                kroops_tinted.SetActive(false);
                kroops_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 1 && setupConfigManager.instance.eyewear_skyType == 2)    //kroops_mint
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(true);
                //turn on chosen
                kroops_blue.SetActive(false);
                kroops_clear.SetActive(false);
                kroops_mint.SetActive(true);
                kroops_red.SetActive(false);
                kroops_tinted.SetActive(false);
                kroops_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 1 && setupConfigManager.instance.eyewear_skyType == 3)    //kroops_red
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(true);
                //turn on chosen
                kroops_blue.SetActive(false);
                kroops_clear.SetActive(false);
                kroops_mint.SetActive(false);
                kroops_red.SetActive(true);
                kroops_tinted.SetActive(false);
                kroops_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 1 && setupConfigManager.instance.eyewear_skyType == 4)    //kroops_tinted
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(true);
                //turn on chosen
                kroops_blue.SetActive(false);
                kroops_clear.SetActive(false);
                kroops_mint.SetActive(false);
                kroops_red.SetActive(false);
                kroops_tinted.SetActive(true);
                kroops_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 1 && setupConfigManager.instance.eyewear_skyType == 5)    //kroops_yellow
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(true);
                //turn on chosen
                kroops_blue.SetActive(false);
                kroops_clear.SetActive(false);
                kroops_mint.SetActive(false);
                kroops_red.SetActive(false);
                kroops_tinted.SetActive(false);
                kroops_yellow.SetActive(true);
            }

            //ski
            if (setupConfigManager.instance.eyewearType == 2 && setupConfigManager.instance.eyewear_skiType == 0)    //ski_bxl
            {
                //turn off others
                spitfireMaster.SetActive(false);
                // eyewearType 2 shows skiMaster, with eyewear_skiType 0 to 7 picking the variant.
                // For example, 4 shows ski_luma.
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(true);
                kroopsMaster.SetActive(false);
                //turn on chosen
                ski_bxl.SetActive(true);
                ski_drake.SetActive(false);
                ski_greendream.SetActive(false);
                ski_horizon.SetActive(false);
                ski_luma.SetActive(false);
                ski_spectrum.SetActive(false);
                ski_vk.SetActive(false);
                ski_vm.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 2 && setupConfigManager.instance.eyewear_skiType == 1)    //ski_drake
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(true);
                kroopsMaster.SetActive(false);
                //turn on chosen
                ski_bxl.SetActive(false);
                ski_drake.SetActive(true);
                ski_greendream.SetActive(false);
                ski_horizon.SetActive(false);
                ski_luma.SetActive(false);
                ski_spectrum.SetActive(false);
                ski_vk.SetActive(false);
                ski_vm.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 2 && setupConfigManager.instance.eyewear_skiType == 2)    //ski_greendream
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(true);
                kroopsMaster.SetActive(false);
                //turn on chosen
                ski_bxl.SetActive(false);
                ski_drake.SetActive(false);
                ski_greendream.SetActive(true);
                ski_horizon.SetActive(false);
                ski_luma.SetActive(false);
                ski_spectrum.SetActive(false);
                ski_vk.SetActive(false);
                ski_vm.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 2 && setupConfigManager.instance.eyewear_skiType == 3)    //ski_horizon
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(true);
                kroopsMaster.SetActive(false);
                //turn on chosen
                ski_bxl.SetActive(false);
                ski_drake.SetActive(false);
                ski_greendream.SetActive(false);
                ski_horizon.SetActive(true);
                ski_luma.SetActive(false);
                ski_spectrum.SetActive(false);
                ski_vk.SetActive(false);
                ski_vm.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 2 && setupConfigManager.instance.eyewear_skiType == 4)    //ski_luma
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(true);
                kroopsMaster.SetActive(false);
                //turn on chosen
                ski_bxl.SetActive(false);
                ski_drake.SetActive(false);
                ski_greendream.SetActive(false);
                ski_horizon.SetActive(false);
                ski_luma.SetActive(true);
                ski_spectrum.SetActive(false);
                ski_vk.SetActive(false);
                ski_vm.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 2 && setupConfigManager.instance.eyewear_skiType == 5)    //ski_spectrum
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(true);
                kroopsMaster.SetActive(false);
                //turn on chosen
                ski_bxl.SetActive(false);
                ski_drake.SetActive(false);
                ski_greendream.SetActive(false);
                ski_horizon.SetActive(false);
                ski_luma.SetActive(false);
                ski_spectrum.SetActive(true);
                ski_vk.SetActive(false);
                ski_vm.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 2 && setupConfigManager.instance.eyewear_skiType == 6)    //ski_vk
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(true);
                kroopsMaster.SetActive(false);
                //turn on chosen
                ski_bxl.SetActive(false);
                ski_drake.SetActive(false);
                ski_greendream.SetActive(false);
                ski_horizon.SetActive(false);
                ski_luma.SetActive(false);
                ski_spectrum.SetActive(false);
                ski_vk.SetActive(true);
                ski_vm.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 2 && setupConfigManager.instance.eyewear_skiType == 7)    //ski_vm
            {
                //turn off others
                spitfireMaster.SetActive(false);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(true);
                kroopsMaster.SetActive(false);
                //turn on chosen
                ski_bxl.SetActive(false);
                ski_drake.SetActive(false);
                ski_greendream.SetActive(false);
                ski_horizon.SetActive(false);
                ski_luma.SetActive(false);
                ski_spectrum.SetActive(false);
                ski_vk.SetActive(false);
                // eyewear_skiType values above 7 keep the previous goggles.
                ski_vm.SetActive(true);
            }

            //spitfire
            if (setupConfigManager.instance.eyewearType == 3 && setupConfigManager.instance.eyewear_spitfireType == 0)    //spitfire_dead
            {
                //turn off others
                spitfireMaster.SetActive(true);
                // eyewearType 3 shows spitfireMaster. Every eyewear branch shows exactly one
                // family parent, so these chains never leave all four eyewear parents off; an
                // eyewearType of 4 or more leaves the last family shown.
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                spitfire_dead.SetActive(true);
                spitfire_miami.SetActive(false);
                spitfire_midas.SetActive(false);
                spitfire_morningmist.SetActive(false);
                spitfire_night.SetActive(false);
                spitfire_sunrise.SetActive(false);
                spitfire_tropic.SetActive(false);
                spitfire_unicorn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 3 && setupConfigManager.instance.eyewear_spitfireType == 1)    //spitfire_miami
            {
                //turn off others
                spitfireMaster.SetActive(true);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                spitfire_dead.SetActive(false);
                spitfire_miami.SetActive(true);
                spitfire_midas.SetActive(false);
                spitfire_morningmist.SetActive(false);
                spitfire_night.SetActive(false);
                spitfire_sunrise.SetActive(false);
                spitfire_tropic.SetActive(false);
                spitfire_unicorn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 3 && setupConfigManager.instance.eyewear_spitfireType == 2)    //spitfire_midas
            {
                //turn off others
                spitfireMaster.SetActive(true);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                spitfire_dead.SetActive(false);
                spitfire_miami.SetActive(false);
                spitfire_midas.SetActive(true);
                spitfire_morningmist.SetActive(false);
                spitfire_night.SetActive(false);
                spitfire_sunrise.SetActive(false);
                spitfire_tropic.SetActive(false);
                spitfire_unicorn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 3 && setupConfigManager.instance.eyewear_spitfireType == 3)    //spitfire_morningmist
            {
                //turn off others
                spitfireMaster.SetActive(true);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                spitfire_dead.SetActive(false);
                spitfire_miami.SetActive(false);
                spitfire_midas.SetActive(false);
                spitfire_morningmist.SetActive(true);
                spitfire_night.SetActive(false);
                spitfire_sunrise.SetActive(false);
                spitfire_tropic.SetActive(false);
                spitfire_unicorn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 3 && setupConfigManager.instance.eyewear_spitfireType == 4)    //spitfire_night
            {
                //turn off others
                spitfireMaster.SetActive(true);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                spitfire_dead.SetActive(false);
                spitfire_miami.SetActive(false);
                spitfire_midas.SetActive(false);
                spitfire_morningmist.SetActive(false);
                spitfire_night.SetActive(true);
                spitfire_sunrise.SetActive(false);
                spitfire_tropic.SetActive(false);
                spitfire_unicorn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 3 && setupConfigManager.instance.eyewear_spitfireType == 5)    //spitfire_sunrise
            {
                //turn off others
                spitfireMaster.SetActive(true);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                spitfire_dead.SetActive(false);
                spitfire_miami.SetActive(false);
                spitfire_midas.SetActive(false);
                spitfire_morningmist.SetActive(false);
                spitfire_night.SetActive(false);
                spitfire_sunrise.SetActive(true);
                spitfire_tropic.SetActive(false);
                spitfire_unicorn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 3 && setupConfigManager.instance.eyewear_spitfireType == 6)    //spitfire_tropic
            {
                //turn off others
                spitfireMaster.SetActive(true);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                spitfire_dead.SetActive(false);
                spitfire_miami.SetActive(false);
                spitfire_midas.SetActive(false);
                spitfire_morningmist.SetActive(false);
                spitfire_night.SetActive(false);
                spitfire_sunrise.SetActive(false);
                spitfire_tropic.SetActive(true);
                spitfire_unicorn.SetActive(false);
            }
            else if (setupConfigManager.instance.eyewearType == 3 && setupConfigManager.instance.eyewear_spitfireType == 7)    //spitfire_unicorn
            {
                //turn off others
                spitfireMaster.SetActive(true);
                sunniesMaster.SetActive(false);
                skiMaster.SetActive(false);
                kroopsMaster.SetActive(false);
                //turn on chosen
                spitfire_dead.SetActive(false);
                spitfire_miami.SetActive(false);
                spitfire_midas.SetActive(false);
                spitfire_morningmist.SetActive(false);
                spitfire_night.SetActive(false);
                spitfire_sunrise.SetActive(false);
                spitfire_tropic.SetActive(false);
                // eyewear_spitfireType values above 7 keep the previous pair.
                spitfire_unicorn.SetActive(true);
            }

            //ALTIMETERS
            //turn off both altimeter masters if none chosen
            if (setupConfigManager.instance.altiType == 0)
            {
                // altiType 0 hides both altimeter parents. Their children keep their own flags, so
                // choosing a type again shows the old child until that type's branch rewrites
                // them.
                digitalMaster.SetActive(false);
                analogMaster.SetActive(false);
            }
            // Analog chain: both parts of each condition must hold, so with altiType 2 none of
            // these branches runs even when alti_analogType is in range. Each branch hides
            // digitalMaster, shows analogMaster and writes all ten analog children.
            if (setupConfigManager.instance.alti_analogType == 0 && setupConfigManager.instance.altiType == 1)    //analog_black
            {
                //turn off others
                digitalMaster.SetActive(false);
                analogMaster.SetActive(true);
                //turn on chosen
                analog_black.SetActive(true);
                // alti_analogType 0 to 9 maps analog_black through analog_yellow in declared
                // order; for example, 6 shows analog_purple.
                analog_blue.SetActive(false);
                analog_green.SetActive(false);
                analog_grey.SetActive(false);
                analog_orange.SetActive(false);
                analog_pink.SetActive(false);
                analog_purple.SetActive(false);
                analog_red.SetActive(false);
                analog_white.SetActive(false);
                analog_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_analogType == 1 && setupConfigManager.instance.altiType == 1)    //analog_blue
            {
                //turn off others
                digitalMaster.SetActive(false);
                analogMaster.SetActive(true);
                //turn on chosen
                analog_black.SetActive(false);
                analog_blue.SetActive(true);
                analog_green.SetActive(false);
                analog_grey.SetActive(false);
                analog_orange.SetActive(false);
                analog_pink.SetActive(false);
                analog_purple.SetActive(false);
                analog_red.SetActive(false);
                analog_white.SetActive(false);
                analog_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_analogType == 2 && setupConfigManager.instance.altiType == 1)    //analog_green
            {
                //turn off others
                digitalMaster.SetActive(false);
                analogMaster.SetActive(true);
                //turn on chosen
                analog_black.SetActive(false);
                analog_blue.SetActive(false);
                analog_green.SetActive(true);
                analog_grey.SetActive(false);
                analog_orange.SetActive(false);
                analog_pink.SetActive(false);
                analog_purple.SetActive(false);
                analog_red.SetActive(false);
                analog_white.SetActive(false);
                analog_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_analogType == 3 && setupConfigManager.instance.altiType == 1)    //analog_grey
            {
                //turn off others
                digitalMaster.SetActive(false);
                analogMaster.SetActive(true);
                //turn on chosen
                analog_black.SetActive(false);
                analog_blue.SetActive(false);
                analog_green.SetActive(false);
                analog_grey.SetActive(true);
                analog_orange.SetActive(false);
                analog_pink.SetActive(false);
                analog_purple.SetActive(false);
                analog_red.SetActive(false);
                analog_white.SetActive(false);
                analog_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_analogType == 4 && setupConfigManager.instance.altiType == 1)    //analog_orange
            {
                //turn off others
                digitalMaster.SetActive(false);
                analogMaster.SetActive(true);
                //turn on chosen
                analog_black.SetActive(false);
                analog_blue.SetActive(false);
                analog_green.SetActive(false);
                analog_grey.SetActive(false);
                analog_orange.SetActive(true);
                analog_pink.SetActive(false);
                analog_purple.SetActive(false);
                analog_red.SetActive(false);
                analog_white.SetActive(false);
                analog_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_analogType == 5 && setupConfigManager.instance.altiType == 1)    //analog_pink
            {
                //turn off others
                digitalMaster.SetActive(false);
                analogMaster.SetActive(true);
                //turn on chosen
                analog_black.SetActive(false);
                analog_blue.SetActive(false);
                analog_green.SetActive(false);
                analog_grey.SetActive(false);
                analog_orange.SetActive(false);
                analog_pink.SetActive(true);
                analog_purple.SetActive(false);
                analog_red.SetActive(false);
                analog_white.SetActive(false);
                analog_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_analogType == 6 && setupConfigManager.instance.altiType == 1)    //analog_purple
            {
                //turn off others
                digitalMaster.SetActive(false);
                analogMaster.SetActive(true);
                //turn on chosen
                analog_black.SetActive(false);
                analog_blue.SetActive(false);
                analog_green.SetActive(false);
                analog_grey.SetActive(false);
                analog_orange.SetActive(false);
                analog_pink.SetActive(false);
                analog_purple.SetActive(true);
                analog_red.SetActive(false);
                analog_white.SetActive(false);
                analog_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_analogType == 7 && setupConfigManager.instance.altiType == 1)    //analog_red
            {
                //turn off others
                digitalMaster.SetActive(false);
                analogMaster.SetActive(true);
                //turn on chosen
                analog_black.SetActive(false);
                analog_blue.SetActive(false);
                analog_green.SetActive(false);
                analog_grey.SetActive(false);
                analog_orange.SetActive(false);
                analog_pink.SetActive(false);
                analog_purple.SetActive(false);
                analog_red.SetActive(true);
                analog_white.SetActive(false);
                analog_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_analogType == 8 && setupConfigManager.instance.altiType == 1)    //analog_white
            {
                //turn off others
                digitalMaster.SetActive(false);
                analogMaster.SetActive(true);
                //turn on chosen
                analog_black.SetActive(false);
                analog_blue.SetActive(false);
                analog_green.SetActive(false);
                analog_grey.SetActive(false);
                analog_orange.SetActive(false);
                analog_pink.SetActive(false);
                analog_purple.SetActive(false);
                analog_red.SetActive(false);
                analog_white.SetActive(true);
                analog_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_analogType == 9 && setupConfigManager.instance.altiType == 1)    //analog_yellow
            {
                //turn off others
                digitalMaster.SetActive(false);
                analogMaster.SetActive(true);
                //turn on chosen
                analog_black.SetActive(false);
                analog_blue.SetActive(false);
                analog_green.SetActive(false);
                analog_grey.SetActive(false);
                analog_orange.SetActive(false);
                analog_pink.SetActive(false);
                analog_purple.SetActive(false);
                analog_red.SetActive(false);
                analog_white.SetActive(false);
                // alti_analogType above 9 with altiType 1 changes nothing: neither altimeter
                // parent is written, so a digital altimeter shown before stays visible.
                analog_yellow.SetActive(true);
            }

            // Digital chain for altiType 2: shows digitalMaster, hides analogMaster, and writes
            // the twelve digital children one-hot from alti_digitalType 0 to 11. An altiType above
            // 2 matches none of the three altimeter blocks.
            if (setupConfigManager.instance.alti_digitalType == 0 && setupConfigManager.instance.altiType == 2)    //digital_black
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(true);
                digital_blue.SetActive(false);
                digital_camo.SetActive(false);
                digital_dwhite.SetActive(false);
                digital_green.SetActive(false);
                digital_grey.SetActive(false);
                digital_orange.SetActive(false);
                digital_pink.SetActive(false);
                digital_purple.SetActive(false);
                digital_red.SetActive(false);
                digital_white.SetActive(false);
                digital_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_digitalType == 1 && setupConfigManager.instance.altiType ==  2 )    //digital_blue
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(false);
                digital_blue.SetActive(true);
                digital_camo.SetActive(false);
                digital_dwhite.SetActive(false);
                digital_green.SetActive(false);
                digital_grey.SetActive(false);
                digital_orange.SetActive(false);
                digital_pink.SetActive(false);
                digital_purple.SetActive(false);
                digital_red.SetActive(false);
                digital_white.SetActive(false);
                digital_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_digitalType == 2 && setupConfigManager.instance.altiType ==  2 )    //digital_camo
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(false);
                digital_blue.SetActive(false);
                digital_camo.SetActive(true);
                digital_dwhite.SetActive(false);
                digital_green.SetActive(false);
                digital_grey.SetActive(false);
                digital_orange.SetActive(false);
                digital_pink.SetActive(false);
                digital_purple.SetActive(false);
                digital_red.SetActive(false);
                digital_white.SetActive(false);
                digital_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_digitalType == 3 && setupConfigManager.instance.altiType ==  2 )    //digital_dwhite
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(false);
                digital_blue.SetActive(false);
                digital_camo.SetActive(false);
                digital_dwhite.SetActive(true);
                digital_green.SetActive(false);
                digital_grey.SetActive(false);
                digital_orange.SetActive(false);
                digital_pink.SetActive(false);
                digital_purple.SetActive(false);
                digital_red.SetActive(false);
                digital_white.SetActive(false);
                digital_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_digitalType == 4 && setupConfigManager.instance.altiType ==  2 )    //digital_green
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(false);
                digital_blue.SetActive(false);
                digital_camo.SetActive(false);
                digital_dwhite.SetActive(false);
                digital_green.SetActive(true);
                digital_grey.SetActive(false);
                digital_orange.SetActive(false);
                digital_pink.SetActive(false);
                digital_purple.SetActive(false);
                digital_red.SetActive(false);
                digital_white.SetActive(false);
                digital_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_digitalType == 5 && setupConfigManager.instance.altiType ==  2 )    //digital_grey
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(false);
                digital_blue.SetActive(false);
                digital_camo.SetActive(false);
                digital_dwhite.SetActive(false);
                digital_green.SetActive(false);
                digital_grey.SetActive(true);
                digital_orange.SetActive(false);
                digital_pink.SetActive(false);
                digital_purple.SetActive(false);
                digital_red.SetActive(false);
                digital_white.SetActive(false);
                digital_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_digitalType == 6 && setupConfigManager.instance.altiType ==  2 )    //digital_orange
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(false);
                digital_blue.SetActive(false);
                digital_camo.SetActive(false);
                digital_dwhite.SetActive(false);
                digital_green.SetActive(false);
                digital_grey.SetActive(false);
                digital_orange.SetActive(true);
                digital_pink.SetActive(false);
                digital_purple.SetActive(false);
                digital_red.SetActive(false);
                digital_white.SetActive(false);
                digital_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_digitalType == 7 && setupConfigManager.instance.altiType ==  2 )    //digital_pink
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(false);
                digital_blue.SetActive(false);
                digital_camo.SetActive(false);
                digital_dwhite.SetActive(false);
                digital_green.SetActive(false);
                digital_grey.SetActive(false);
                digital_orange.SetActive(false);
                digital_pink.SetActive(true);
                digital_purple.SetActive(false);
                digital_red.SetActive(false);
                digital_white.SetActive(false);
                digital_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_digitalType == 8 && setupConfigManager.instance.altiType ==  2 )    //digital_purple
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(false);
                digital_blue.SetActive(false);
                digital_camo.SetActive(false);
                digital_dwhite.SetActive(false);
                digital_green.SetActive(false);
                digital_grey.SetActive(false);
                digital_orange.SetActive(false);
                digital_pink.SetActive(false);
                digital_purple.SetActive(true);
                digital_red.SetActive(false);
                digital_white.SetActive(false);
                digital_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_digitalType == 9 && setupConfigManager.instance.altiType ==  2 )    //digital_red
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(false);
                digital_blue.SetActive(false);
                digital_camo.SetActive(false);
                digital_dwhite.SetActive(false);
                digital_green.SetActive(false);
                digital_grey.SetActive(false);
                digital_orange.SetActive(false);
                digital_pink.SetActive(false);
                digital_purple.SetActive(false);
                digital_red.SetActive(true);
                digital_white.SetActive(false);
                digital_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_digitalType == 10 && setupConfigManager.instance.altiType ==  2 )    //digital_white
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(false);
                digital_blue.SetActive(false);
                digital_camo.SetActive(false);
                digital_dwhite.SetActive(false);
                digital_green.SetActive(false);
                digital_grey.SetActive(false);
                digital_orange.SetActive(false);
                digital_pink.SetActive(false);
                digital_purple.SetActive(false);
                digital_red.SetActive(false);
                digital_white.SetActive(true);
                digital_yellow.SetActive(false);
            }
            else if (setupConfigManager.instance.alti_digitalType == 11 && setupConfigManager.instance.altiType ==  2 )    //digital_yellow
            {
                //turn off others
                digitalMaster.SetActive(true);
                analogMaster.SetActive(false);
                //turn on chosen
                digital_black.SetActive(false);
                digital_blue.SetActive(false);
                digital_camo.SetActive(false);
                digital_dwhite.SetActive(false);
                digital_green.SetActive(false);
                digital_grey.SetActive(false);
                digital_orange.SetActive(false);
                digital_pink.SetActive(false);
                digital_purple.SetActive(false);
                digital_red.SetActive(false);
                digital_white.SetActive(false);
                // alti_digitalType above 11 with altiType 2 likewise changes nothing, so an analog
                // altimeter shown before would stay.
                digital_yellow.SetActive(true);
            }

            //cameras
            if (setupConfigManager.instance.cameraType == 0) //none
            {
                // cameraType 0 hides both camera objects. For 1 and 2, the shown object also has
                // its localPosition and localEulerAngles set per helmetType, so the mount follows
                // the helmet family chosen above.
                noPro.SetActive(false);
                actionCam.SetActive(false);
            }
            else if (setupConfigManager.instance.cameraType == 1 && setupConfigManager.instance.helmetType == 0) //noPro + notec
            {
                // The values are relative to the camera's parent and are written on every static
                // frame. Any other change to noPro's local placement is therefore overwritten
                // while the pass runs.
                noPro.SetActive(true);
                actionCam.SetActive(false);
                noPro.transform.localPosition = new Vector3(-0.3396f, 0.0513f, 0.0119f);
                noPro.transform.localEulerAngles = new Vector3(-180f, 90f, 0);
            }
            else if (setupConfigManager.instance.cameraType == 1 && setupConfigManager.instance.helmetType == 1) //noPro + firefly
            {
                noPro.SetActive(true);
                actionCam.SetActive(false);
                noPro.transform.localPosition = new Vector3(-0.3429f, 0.0957f, 0.0000f);
                noPro.transform.localEulerAngles = new Vector3(-180f, 90f, 0);
            }
            else if (setupConfigManager.instance.cameraType == 1 && setupConfigManager.instance.helmetType == 2) //noPro + d3
            {
                noPro.SetActive(true);
                actionCam.SetActive(false);
                noPro.transform.localPosition = new Vector3(-0.3280f, 0.0723f, 0.0000f);
                // For the d3 helmet, the x rotation is -170 rather than the -180 used for the
                // other helmets; the values are applied exactly as given.
                noPro.transform.localEulerAngles = new Vector3(-170f, 90f, 0);
            }
            else if (setupConfigManager.instance.cameraType == 1 && setupConfigManager.instance.helmetType == 3) //noPro + diesel
            {
                noPro.SetActive(true);
                actionCam.SetActive(false);
                noPro.transform.localPosition = new Vector3(-0.3348f, 0.0510f, 0.0000f);
                noPro.transform.localEulerAngles = new Vector3(-180f, 90f, 0);
            }
            else if (setupConfigManager.instance.cameraType == 2 && setupConfigManager.instance.helmetType == 0) //actionCam + notec
            {
                // The actionCam branches mirror the noPro ones: noPro hidden, actionCam shown and
                // placed per helmet. A cameraType of 1 or 2 with a helmetType outside 0 to 3
                // matches nothing, so both cameras keep their last visibility and placement.
                noPro.SetActive(false);
                actionCam.SetActive(true);
                actionCam.transform.localPosition = new Vector3(-0.3350f, 0.0862f, 0.0000f);
                actionCam.transform.localEulerAngles = new Vector3(-180f, 90f, 0);
            }
            else if (setupConfigManager.instance.cameraType == 2 && setupConfigManager.instance.helmetType == 1) //actionCam + firefly
            {
                noPro.SetActive(false);
                actionCam.SetActive(true);
                actionCam.transform.localPosition = new Vector3(-0.3480f, 0.0654f, 0.0000f);
                actionCam.transform.localEulerAngles = new Vector3(-180f, 90f, 0);
            }
            else if (setupConfigManager.instance.cameraType == 2 && setupConfigManager.instance.helmetType == 2) //actionCam + d3
            {
                noPro.SetActive(false);
                actionCam.SetActive(true);
                actionCam.transform.localPosition = new Vector3(-0.3266f, 0.0631f, 0.0000f);
                actionCam.transform.localEulerAngles = new Vector3(-160f, 90f, 0);
            }
            else if (setupConfigManager.instance.cameraType == 2 && setupConfigManager.instance.helmetType == 3) //actionCam + diesel
            {
                noPro.SetActive(false);
                actionCam.SetActive(true);
                actionCam.transform.localPosition = new Vector3(-0.3363f, 0.0202f, 0.0000f);
                actionCam.transform.localEulerAngles = new Vector3(-180f, 90f, 0);
            }

            //mutantTornadoes
            if (setupConfigManager.instance.mutantTornadoID == 0 && setupConfigManager.instance.rigType == 0) //bluedream
            {
                // Tornado materials apply only while rigType is 0. The container renderer receives
                // the material and mats[1] gets the same one, so jumperSlick's second slot matches
                // the container. mutantTornadoID runs 0 to 10 in declared order; for example, 4
                // selects banana.
                tornadoMain.GetComponent<Renderer>().material = tornadoTex_bluedream;
                mats[1] = tornadoTex_bluedream;
            }
            else if (setupConfigManager.instance.mutantTornadoID == 1 && setupConfigManager.instance.rigType == 0) //goblin
            {
                tornadoMain.GetComponent<Renderer>().material = tornadoTex_goblin;
                mats[1] = tornadoTex_goblin;
            }
            else if (setupConfigManager.instance.mutantTornadoID == 2 && setupConfigManager.instance.rigType == 0) //royal
            {
                tornadoMain.GetComponent<Renderer>().material = tornadoTex_royal;
                mats[1] = tornadoTex_royal;
            }
            else if (setupConfigManager.instance.mutantTornadoID == 3 && setupConfigManager.instance.rigType == 0) //redeye
            {
                tornadoMain.GetComponent<Renderer>().material = tornadoTex_redeye;
                mats[1] = tornadoTex_redeye;
            }
            else if (setupConfigManager.instance.mutantTornadoID == 4 && setupConfigManager.instance.rigType == 0) //banana
            {
                tornadoMain.GetComponent<Renderer>().material = tornadoTex_banana;
                mats[1] = tornadoTex_banana;
            }
            else if (setupConfigManager.instance.mutantTornadoID == 5 && setupConfigManager.instance.rigType == 0) //whitelightning
            {
                tornadoMain.GetComponent<Renderer>().material = tornadoTex_whitelightning;
                mats[1] = tornadoTex_whitelightning;
            }
            else if (setupConfigManager.instance.mutantTornadoID == 6 && setupConfigManager.instance.rigType == 0) //greencamo
            {
                tornadoMain.GetComponent<Renderer>().material = tornadoTex_greencamo;
                mats[1] = tornadoTex_greencamo;
            }
            else if (setupConfigManager.instance.mutantTornadoID == 7 && setupConfigManager.instance.rigType == 0) //bluecamo
            {
                tornadoMain.GetComponent<Renderer>().material = tornadoTex_bluecamo;
                mats[1] = tornadoTex_bluecamo;
            }
            else if (setupConfigManager.instance.mutantTornadoID == 8 && setupConfigManager.instance.rigType == 0) //pinkcamo
            {
                tornadoMain.GetComponent<Renderer>().material = tornadoTex_pinkcamo;
                mats[1] = tornadoTex_pinkcamo;
            }
            else if (setupConfigManager.instance.mutantTornadoID == 9 && setupConfigManager.instance.rigType == 0) //cottoncandy
            {
                tornadoMain.GetComponent<Renderer>().material = tornadoTex_cottoncandy;
                mats[1] = tornadoTex_cottoncandy;
            }
            else if (setupConfigManager.instance.mutantTornadoID == 10 && setupConfigManager.instance.rigType == 0) //blackout
            {
                tornadoMain.GetComponent<Renderer>().material = tornadoTex_blackout;
                // mutantTornadoID values above 10 keep both the container material and mats[1]
                // unchanged.
                mats[1] = tornadoTex_blackout;
            }

            //fangs
            if (setupConfigManager.instance.serpentusFangID == 0 && setupConfigManager.instance.rigType == 1) //s stripe
            {
                // Fang equivalent for rigType 1, using serpentusFangID 0 to 10 in declared order.
                // Both chains write mats[1]; the rigType test stops them from both firing in the
                // same frame.
                fang.GetComponent<Renderer>().material = fangTex_sstripe;
                mats[1] = fangTex_sstripe;
            }
            else if (setupConfigManager.instance.serpentusFangID == 1 && setupConfigManager.instance.rigType == 1)    //b stripe
            {
                fang.GetComponent<Renderer>().material = fangTex_bstripe;
                mats[1] = fangTex_bstripe;
            }
            else if (setupConfigManager.instance.serpentusFangID == 2 && setupConfigManager.instance.rigType == 1)    //g stripe
            {
                fang.GetComponent<Renderer>().material = fangTex_gstripe;
                mats[1] = fangTex_gstripe;
            }
            else if (setupConfigManager.instance.serpentusFangID == 3 && setupConfigManager.instance.rigType == 1)    //y stripe
            {
                fang.GetComponent<Renderer>().material = fangTex_ystripe;
                mats[1] = fangTex_ystripe;
            }
            else if (setupConfigManager.instance.serpentusFangID == 4 && setupConfigManager.instance.rigType == 1)    //r stripe
            {
                fang.GetComponent<Renderer>().material = fangTex_rstripe;
                mats[1] = fangTex_rstripe;
            }
            else if (setupConfigManager.instance.serpentusFangID == 5 && setupConfigManager.instance.rigType == 1)    //redback
            {
                fang.GetComponent<Renderer>().material = fangTex_redback;
                mats[1] = fangTex_redback;
            }
            else if (setupConfigManager.instance.serpentusFangID == 6 && setupConfigManager.instance.rigType == 1)   //rasta
            {
                fang.GetComponent<Renderer>().material = fangTex_rasta;
                mats[1] = fangTex_rasta;
            }
            else if (setupConfigManager.instance.serpentusFangID == 7 && setupConfigManager.instance.rigType == 1)    //punk
            {
                fang.GetComponent<Renderer>().material = fangTex_punk;
                mats[1] = fangTex_punk;
            }
            else if (setupConfigManager.instance.serpentusFangID == 8 && setupConfigManager.instance.rigType == 1)    //ltn
            {
                fang.GetComponent<Renderer>().material = fangTex_ltn;
                mats[1] = fangTex_ltn;
            }
            else if (setupConfigManager.instance.serpentusFangID == 9 && setupConfigManager.instance.rigType == 1)    //jpxn
            {
                fang.GetComponent<Renderer>().material = fangTex_jpxn;
                mats[1] = fangTex_jpxn;
            }
            else if (setupConfigManager.instance.serpentusFangID == 10 && setupConfigManager.instance.rigType == 1)    //f4l
            {
                fang.GetComponent<Renderer>().material = fangTex_f4l;
                // serpentusFangID values above 10 keep the current fang material and mats[1].
                mats[1] = fangTex_f4l;
            }

            //ninecell
            if (setupConfigManager.instance.vulcanCompNemID == 0)
            {
                // Ninecell materials: vulcanCompNemID 0 to 6 sets the same material on canopy, pc,
                // lines and slider. These run whether or not the ninecell set is visible and
                // regardless of canopyType. Bridle, dbag and the lfr/lrr/rfr/rrr objects are not
                // recoloured.
                ninecell_canopy.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_black;
                ninecell_pc.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_black;
                ninecell_lines.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_black;
                ninecell_slider.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_black;
            }
            else if (setupConfigManager.instance.vulcanCompNemID == 1)
            {
                ninecell_canopy.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_blkpowerband;
                ninecell_pc.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_blkpowerband;
                ninecell_lines.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_blkpowerband;
                ninecell_slider.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_blkpowerband;
            }
            else if (setupConfigManager.instance.vulcanCompNemID == 2)
            {
                ninecell_canopy.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_factory;
                ninecell_pc.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_factory;
                ninecell_lines.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_factory;
                ninecell_slider.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_factory;
            }
            else if (setupConfigManager.instance.vulcanCompNemID == 3)
            {
                ninecell_canopy.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_orange;
                ninecell_pc.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_orange;
                ninecell_lines.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_orange;
                ninecell_slider.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_orange;
            }
            else if (setupConfigManager.instance.vulcanCompNemID == 4)
            {
                ninecell_canopy.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_whipowerband;
                ninecell_pc.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_whipowerband;
                ninecell_lines.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_whipowerband;
                ninecell_slider.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_whipowerband;
            }
            else if (setupConfigManager.instance.vulcanCompNemID == 5)
            {
                ninecell_canopy.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_white;
                ninecell_pc.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_white;
                ninecell_lines.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_white;
                ninecell_slider.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_white;
            }
            else if (setupConfigManager.instance.vulcanCompNemID == 6)
            {
                ninecell_canopy.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_yellow;
                ninecell_pc.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_yellow;
                ninecell_lines.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_yellow;
                // vulcanCompNemID values above 6 keep whatever materials the ninecell renderers
                // already have.
                ninecell_slider.GetComponent<SkinnedMeshRenderer>().material = vulcan_cNem_yellow;
            }

            //tsunamis
            if (setupConfigManager.instance.mutantTsunamiID == 0)
            {
                // The allCanopy set gets its material from mutantTsunamiID 0 to 9 in the same way.
                // Values outside that range keep the previous materials.
                canopy.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_blackred;
                pc.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_blackred;
                lines.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_blackred;
                slider.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_blackred;
            }
            else if (setupConfigManager.instance.mutantTsunamiID == 1)
            {
                canopy.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_elektra;
                pc.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_elektra;
                lines.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_elektra;
                slider.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_elektra;
            }
            else if (setupConfigManager.instance.mutantTsunamiID == 2)
            {
                canopy.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_jeb;
                pc.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_jeb;
                lines.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_jeb;
                slider.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_jeb;
            }
            else if (setupConfigManager.instance.mutantTsunamiID == 3)
            {
                canopy.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_skyplay;
                pc.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_skyplay;
                lines.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_skyplay;
                slider.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_skyplay;
            }
            else if (setupConfigManager.instance.mutantTsunamiID == 4)
            {
                canopy.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripeblue;
                pc.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripeblue;
                lines.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripeblue;
                slider.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripeblue;
            }
            else if (setupConfigManager.instance.mutantTsunamiID == 5)
            {
                canopy.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripegreen;
                pc.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripegreen;
                lines.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripegreen;
                slider.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripegreen;
            }
            else if (setupConfigManager.instance.mutantTsunamiID == 6)
            {
                canopy.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripegrey;
                pc.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripegrey;
                lines.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripegrey;
                slider.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripegrey;
            }
            else if (setupConfigManager.instance.mutantTsunamiID == 7)
            {
                canopy.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripered;
                pc.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripered;
                lines.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripered;
                slider.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripered;
            }
            else if (setupConfigManager.instance.mutantTsunamiID == 8)
            {
                canopy.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripewhite;
                pc.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripewhite;
                lines.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripewhite;
                slider.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_stripewhite;
            }
            else if (setupConfigManager.instance.mutantTsunamiID == 9)
            {
                canopy.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_whiyelbla;
                pc.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_whiyelbla;
                lines.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_whiyelbla;
                slider.GetComponent<SkinnedMeshRenderer>().material = mutant_tsunami_whiyelbla;
            }

            // Runs after the tsunami chain, so the reserve material overrides canopy only. If this
            // check moved above that chain, the tsunami choice would overwrite it every frame. The
            // statement after this block assigns mats to jumperSlick, so the suit and container
            // choices made above reach the body in the same frame.
            if (PlayerScript.GetComponent<playerScript>().isReserveCanopy)
            {
                // Only the canopy renderer changes. When isReserveCanopy is false, the tsunami
                // material written above stays.
                canopy.GetComponent<SkinnedMeshRenderer>().material = yellowReserve;
            }
            //insure correct material
            jumperSlick.GetComponent<SkinnedMeshRenderer>().materials = this.mats;

            //trees
            if (setupConfigManager.instance.treeCount == 0)
            {
                // treeCount 0 shows the trees and 1 hides them. Other values leave the object as
                // it was.
                trees.SetActive(true);
            }
            else if (setupConfigManager.instance.treeCount == 1)
            {
                trees.SetActive(false);
            }

            //ws gates
            if (setupConfigManager.instance.wsGates == 0)
            {
                // With wsGates 0, the gates show only while suitConfiguration is 2 and are hidden
                // for any other configuration.
                if (setupConfigManager.instance.suitConfiguration == 2)
                {
                    wsGatesObj.SetActive(true);
                }
                else
                {
                    wsGatesObj.SetActive(false);
                }
            }
            else if (setupConfigManager.instance.wsGates == 1)
            {
                // wsGates 1 hides the gates whatever the suit. Values other than 0 and 1 leave the
                // gates as last set.
                wsGatesObj.SetActive(false);
            }
            break;

          // renderState is assigned one of the two enum values earlier in the same Update, so this
          // case is not reached.
          default:
            break;
        }
    }

    /// <summary>
    /// Unity runs LateUpdate after every Update and after animation has been evaluated for the
    /// frame. These bone edits therefore apply to the posed canopy. When canopyType is 1 and
    /// canScaleCanopy is set, it halves the ninecell canopy bone's scale and moves the canopy,
    /// bridle and dbag bones halfway toward their parents' origins.
    /// </summary>
    void LateUpdate()
    {
        //this code belongs after spring bone scripts which is currently:
        //after animationcontroller, leftarmscript, rightarmscript but before altimeterscript or playerscript

        
        if (setupConfigManager.instance.canopyType == 1)
        {
            // Each call reads the bones' current values and halves them; no original values are
            // stored. If nothing resets a bone between frames, the halving compounds: a scale of 1
            // becomes 0.5, then 0.25, then 0.125 on successive frames.
            if (canScaleCanopy == true)
            {
                // Multiplying the whole Vector3 scales every axis. For example, a local scale of
                // (1, 1, 1) becomes (0.5, 0.5, 0.5).
                Vector3 tmp = ninecell_canopyBone.transform.localScale;
                tmp *= 0.5f;
                ninecell_canopyBone.transform.localScale = tmp;

                Vector3 tmpPos = ninecell_canopyBone.transform.localPosition;
                // Only the z component of the canopy bone's position is halved: (0.2, 1.0, 3.0)
                // becomes (0.2, 1.0, 1.5). The bridle and dbag bones below have all three
                // components halved.
                tmpPos.z *= 0.5f;
                ninecell_canopyBone.transform.localPosition = tmpPos;

                // The whole Vector3 is multiplied, so (0.4, -0.2, 1.0) becomes (0.2, -0.1, 0.5).
                Vector3 tmpZ = ninecell_bridleBone1.transform.localPosition;
                tmpZ *= 0.5f;
                ninecell_bridleBone1.transform.localPosition = tmpZ;

                Vector3 tmpZ2 = ninecell_bridleBone2.transform.localPosition;
                tmpZ2 *= 0.5f;
                ninecell_bridleBone2.transform.localPosition = tmpZ2;

                // The dbag bone gets the same full-vector halving as the two bridle bones. Like
                // the others, it works in local space, relative to its parent.
                Vector3 tmpZ3 = ninecell_dbagBone.transform.localPosition;
                tmpZ3 *= 0.5f;
                ninecell_dbagBone.transform.localPosition = tmpZ3;
            }
        }
    }
}
