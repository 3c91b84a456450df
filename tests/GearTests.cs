using System.Linq;
using UnityEngine;
using Xunit;

// Job 4: the gear shown on the jumper (playerRendererScript), chosen through the config menu.
public class GearTests
{
    static string Gear() { return Game.Show().Split('\n').First(l => l.StartsWith("gear: ")); }

    static void Run(params string[] commands) { foreach (string c in commands) { Game.Do(c); } }

    static readonly string[] jumpAndDeploy = { "wait 0.1", "hold Space", "wait 0.1", "release Space", "wait 3", "hold Space", "wait 0.1", "release Space", "wait 0.5" };

    [Fact]
    public void ChosenGearAndColoursAreShownAndTheCanopyComesOutInStages()
    {
        Game.Start(false);
        Run("click playerConfig.okSplash", "click playerConfig.setConfig", "click playerConfig.setPlayer", "select suitDropdown 1", "select jumpsuitDropdown 4",
            "select helmetDropdown 3", "select dieselDropdown 2", "select eyewearDropdown 2", "select skiDropdown 5", "select altiDropdown 1",
            "select analogDropdown 3", "select cameraDropdown 2", "click playerConfig.setRig", "select tornadoDropdown 7", "select tsunamiDropdown 4",
            "wait 0.2", "click playerConfig.closeConfig", "wait 0.1");
        Assert.Equal("gear: MobileUIScript, jumperSlick [sniper_greenblack, tornadoTex_bluecamo], rShoe, lShoe, main, hel_dieselMaster, hel_diesel_green, "
            + "actionCam, analogMaster, analog_grey, skiMaster, ski_spectrum, tornadoMaster, tornadoMain [tornadoTex_bluecamo], tornadoInternal", Gear());
        Run(jumpAndDeploy);
        Assert.Contains(", footLTrail, footRTrail, allCanopy, bridle, pc [mutant_tsunami_stripeblue], main, ", Gear());
        Run("wait 1.5");
        Assert.Contains(", allCanopy, bridle, pc [mutant_tsunami_stripeblue], canopy [mutant_tsunami_stripeblue], slider [mutant_tsunami_stripeblue], "
            + "lines [mutant_tsunami_stripeblue], risers, main, ", Gear());
    }

    // After the first half second the gear is re-applied only while the jumper is paused (the
    // config menu open), not while walking.
    [Fact]
    public void GearChangesShowOnlyWhilePaused()
    {
        Game.Start(false);
        Run("click playerConfig.okSplash", "wait 0.6", "select helmetDropdown 2", "wait 0.1");
        Assert.Contains(", hel_notecMaster, hel_notec_blue, ", Gear());
        Run("click playerConfig.setConfig", "wait 0.1");
        Assert.Contains(", hel_d3Master, hel_d3_black, ", Gear());
        Assert.DoesNotContain("hel_notec", Gear());
    }

    // The wingsuit replaces the body and shoes; its limbs come with the jump clip, the hand and
    // foot wings once the delay passes a second.
    [Fact]
    public void WingsuitShowsItsSuitThenItsLimbsThroughTheJump()
    {
        Game.Start(false);
        Run("click playerConfig.okSplash", "click playerConfig.setConfig", "select suitDropdown 2", "select wingsuitDropdown 4", "wait 0.2",
            "click playerConfig.closeConfig", "wait 0.1");
        Assert.StartsWith("gear: MobileUIScript, jumperWS [hurricanePlus_jeb], main, ", Gear());
        Assert.DoesNotContain("wsLimbs", Gear());
        Run("hold Space", "wait 0.1", "release Space", "wait 0.5");
        Assert.EndsWith(", wsLimbs", Gear());
        Assert.DoesNotContain("wsFootL", Gear());
        Run("wait 1.5");
        Assert.StartsWith("gear: MobileUIScript, jumperWS [hurricanePlus_jeb], wsFootL, wsFootR, wsHandL, wsHandR, main, ", Gear());
    }

    // Rig 1 flies the sky canopy (the nine-cell): its own stages and colour, and its bone is scaled
    // down once it is out.
    [Fact]
    public void SkyCanopyComesOutInItsStagesAndIsScaled()
    {
        Game.Start(false);
        Run("click playerConfig.okSplash", "click playerConfig.setConfig", "click playerConfig.setRig", "select rigDropdown 1",
            "select vulcanCompNemDropdown 3", "wait 0.2", "click playerConfig.closeConfig");
        Run(jumpAndDeploy);
        Transform bone = Game.Get<playerRendererScript>().ninecell_canopyBone.transform;
        Assert.Contains(", ninecell_dbag, ninecell_lfr, ninecell_rfr, ninecell_lrr, ninecell_rrr, ninecell_pc [vulcan_cNem_orange], ", Gear());
        Assert.DoesNotContain("ninecell_canopy [", Gear());
        Assert.Equal(1f, bone.localScale.x);
        Run("wait 1.5");
        Assert.Contains(", ninecell_canopy [vulcan_cNem_orange], ", Gear());
        Assert.Contains(", ninecell_rrr, ninecell_lines [vulcan_cNem_orange], ninecell_slider [vulcan_cNem_orange], ", Gear());
        Assert.DoesNotContain("allCanopy", Gear());
        Assert.True(bone.localScale.x < 0.5f);
    }
}
