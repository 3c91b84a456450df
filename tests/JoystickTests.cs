/*
 * Builds one joystick per test with Make, which places a 200-by-200 background (radius 100) under
 * a joystick at (300, 300) and writes private fields by reflection. Each test then drives the
 * joystick with pointer events and checks the Horizontal/Vertical pair and the background's
 * position and visibility. Make resets the player loop first, so every test starts from that reset
 * state.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The joysticks' rules, with the joystick's rect at (300, 300) on screen and a background of
// radius 100 at its centre.
public class JoystickTests
{
    /// <summary>
    /// The optional field is written after background and before the single RunFrame, so the
    /// joystick's first frame sees both; the floating test shows the background already hidden when
    /// Make returns.
    /// </summary>
    static T Make<T>(string field = null, object value = null) where T : Joystick
    {
        PlayerLoop.Reset();
        var go = new GameObject("j");
        go.AddComponent<RectTransform>().anchoredPosition = new Vector2(300, 300);
        T j = go.AddComponent<T>();
        var bg = new GameObject("bg").AddComponent<RectTransform>();
        bg.parent = go.transform;
        bg.sizeDelta = new Vector2(200, 200);
        Set(j, "background", bg);
        if (field != null) { Set(j, field, value); }
        PlayerLoop.RunFrame();
        return j;
    }

    /// <summary>
    /// With DeclaredOnly, GetField sees only fields declared on that exact type, so the loop climbs
    /// BaseType until it reaches the declaring type, e.g. background on Joystick when o is a
    /// FixedJoystick.
    /// </summary>
    static void Set(object o, string name, object value)
    {
        for (var t = o.GetType(); ; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (f != null) { f.SetValue(o, value); return; }
        }
    }

    static RectTransform Bg(Joystick j) { return (RectTransform)typeof(Joystick).GetField("background", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(j); }

    static PointerEventData At(float x, float y) { return new PointerEventData { position = new Vector2(x, y) }; }

    static void Near(float x, float y, Vector2 v)
    {
        // Precision 3 rounds both values to three decimals before comparing, which absorbs float
        // error from dividing by the radius.
        Assert.Equal(x, v.x, 3);
        Assert.Equal(y, v.y, 3);
    }

    static Vector2 Input(Joystick j) { return new Vector2(j.Horizontal, j.Vertical); }

    [Fact]
    public void InputIsTheOffsetOverTheRadiusClampedToLengthOne()
    {
        var j = Make<FixedJoystick>();
        // Offset (30, 40) over radius 100 gives (0.3, 0.4), inside the unit circle, so it is not
        // clamped.
        j.OnPointerDown(At(330, 340));
        Near(0.3f, 0.4f, Input(j));
        // Offset (300, 400) gives (3, 4), length 5, which is scaled to length one: (0.6, 0.8).
        j.OnDrag(At(600, 700));
        Near(0.6f, 0.8f, Input(j));
    }

    [Fact]
    public void HorizontalOnlyReportsNoVerticalAndClampsWhatIsLeft()
    {
        var j = Make<FixedJoystick>("axisOptions", AxisOptions.Horizontal);
        // The vertical is dropped before clamping: (3, 0) clamps to (1, 0); clamping first would
        // give (0.6, 0).
        j.OnPointerDown(At(600, 700));
        Near(1, 0, Input(j));
    }

    [Fact]
    public void ReleaseGivesZero()
    {
        var j = Make<FixedJoystick>();
        j.OnPointerDown(At(350, 300));
        j.OnPointerUp(At(350, 300));
        Near(0, 0, Input(j));
    }

    [Fact]
    public void FloatingShowsTheBackgroundAtTheTouchAndHidesItOnRelease()
    {
        var j = Make<FloatingJoystick>();
        Assert.False(Bg(j).gameObject.activeInHierarchy);
        j.OnPointerDown(At(400, 250));
        Assert.True(Bg(j).gameObject.activeInHierarchy);
        // The background sits at the touch relative to the joystick: (400 - 300, 250 - 300).
        Near(100, -50, Bg(j).anchoredPosition);
        j.OnDrag(At(700, 250));
        Near(100, -50, Bg(j).anchoredPosition);
        // The drag leaves the background in place, so input is measured from (400, 250): (300, 0)
        // over 100 clamps to (1, 0).
        Near(1, 0, Input(j));
        j.OnPointerUp(At(700, 250));
        Assert.False(Bg(j).gameObject.activeInHierarchy);
    }

    [Fact]
    public void DynamicFollowsByTheOvershootPastItsThreshold()
    {
        var j = Make<DynamicJoystick>();
        j.OnPointerDown(At(300, 300));
        // A 50 offset stays within 100, so the background does not move.
        j.OnDrag(At(350, 300));
        Near(0, 0, Bg(j).anchoredPosition);
        // An offset of 150 overshoots 100 by 50, and the background moves by exactly that while
        // the input clamps to (1, 0).
        j.OnDrag(At(450, 300));
        Near(50, 0, Bg(j).anchoredPosition);
        Near(1, 0, Input(j));
    }

    [Fact]
    public void VariableInDynamicModeActsAsDynamic()
    {
        var j = Make<VariableJoystick>("joystickType", JoystickType.Dynamic);
        Assert.False(Bg(j).gameObject.activeInHierarchy);
        j.OnPointerDown(At(400, 300));
        Assert.True(Bg(j).gameObject.activeInHierarchy);
        j.OnDrag(At(550, 300));
        // The background first appears at the touch, (100, 0); the drag then overshoots by 50
        // more, ending at (150, 0).
        Near(150, 0, Bg(j).anchoredPosition);
        j.OnPointerUp(At(550, 300));
        Assert.False(Bg(j).gameObject.activeInHierarchy);
    }
}
