using System.Linq;
using UnityEngine;
using Xunit;

// The rules of the gear shown on the jumper (playerRendererScript).
public class GearTests
{
    static string Gear() { return Game.Show().Split('\n').First(l => l.StartsWith("gear: ")); }

    static void Run(params string[] commands) { foreach (string c in commands) { Game.Do(c); } }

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
}
