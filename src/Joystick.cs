using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// These are the joystick placement modes used by the virtual joystick plugin.
/// </summary>
public enum JoystickType
{
    Fixed,
    Floating,
    Dynamic
}

/// <summary>
/// These choose which input axes the joystick reports.
/// </summary>
public enum AxisOptions
{
    Both,
    Horizontal,
    Vertical
}
