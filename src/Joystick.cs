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

/// <summary>
/// The on-screen stick. A touch gives the input as its offset from the background's centre over
/// the background's radius, no longer than 1; letting go gives 0.
/// </summary>
public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float Horizontal { get { return input.x; } }
    public float Vertical { get { return input.y; } }

    [SerializeField] private AxisOptions axisOptions = AxisOptions.Both;
    [SerializeField] protected RectTransform background = null;

    private RectTransform baseRect = null;
    private Vector2 input = new Vector2(0, 0);

    protected virtual void Start()
    {
        baseRect = GetComponent<RectTransform>();
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 radius = background.sizeDelta / 2;
        input = (ScreenPointToAnchoredPosition(eventData.position) - background.anchoredPosition) / radius;
        // Only the chosen axes are reported.
        if (axisOptions == AxisOptions.Horizontal)
        {
            input = new Vector2(input.x, 0);
        }
        else if (axisOptions == AxisOptions.Vertical)
        {
            input = new Vector2(0, input.y);
        }
        HandleInput(input.magnitude, input.normalized, radius, null);
    }

    protected virtual void HandleInput(float magnitude, Vector2 normalised, Vector2 radius, Camera cam)
    {
        if (magnitude > 1)
        {
            input = normalised;
        }
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        input = new Vector2(0, 0);
    }

    /// <summary>
    /// Screen pixels to a position in the joystick's own rect, where the background is placed.
    /// </summary>
    protected Vector2 ScreenPointToAnchoredPosition(Vector2 screenPosition)
    {
        return screenPosition - baseRect.anchoredPosition;
    }
}
