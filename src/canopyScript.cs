/*
 * Drives a canopy-flight character. Control methods set target attitude, speed and gravity for one
 * input. A persistants method then clamps those targets, adds harness and surge offsets, damps
 * speed and gravity, sets the rotation and moves the CharacterController. Update separately blends
 * the Animator parameters. There are three parallel method sets: suffix 0, res-prefixed copies of
 * suffix 0 with a few constants changed, and suffix 1, which uses higher speeds, wider limits and
 * checks for ground contact and altitude. All the sets share the same fields, so whatever a
 * control method writes is what the persistants method of the same set reads.
 */
using UnityEngine;

/// <summary>
/// Every smoothed value uses Mathf.SmoothDamp or SmoothDampAngle with a matching field ending in V
/// as its velocity reference. That field must persist between calls for the damping to keep its
/// momentum. Zeroing a V field mid-motion makes its value restart from rest.
/// </summary>
public class canopyScript : MonoBehaviour
{
	/// <summary>
	/// Must reference an object that carries an altiScript component. fullFlight1 and persistants1
	/// read currentHeightAGL through GetComponent on every call, and GetComponent returns null when
	/// the component is absent, so the member access then throws.
	/// </summary>
	public GameObject AltiScript;

	/// <summary>
	/// These are yaw offsets in degrees from the brake toggles; smoothRear and smoothFront do the
	/// same for the risers. Every control method adds the three to the current yaw to build
	/// smoothTurn.
	/// </summary>
	public float smoothToggle;
	private float smoothToggleV;
	public float smoothRear;
	private float smoothRearV;
	public float smoothFront;
	public float smoothFrontV;

	/// <summary>
	/// Harness offsets are added on top of the canopy's own values: speed into totalSpeed, dive
	/// into totalDive and swing into totalSwing. Turn is added only in the suffix-1 and line-twist
	/// heading sums.
	/// </summary>
	public float smoothHarnessTurn;
	private float smoothHarnessTurnV;
	public float smoothHarnessDive;
	private float smoothHarnessDiveV;

	/// <summary>
	/// These are the per-call amounts the harness methods add to their moving targets. They stay
	/// zero until a fullFlight method (or rearFlare1) sets them, so until then left and right
	/// harness input changes only swing.
	/// </summary>
	private float harnessDiveAmount;
	/// <summary>
	/// This is the smoothing time resetHarness1 uses for harness dive. It is 0.5, 1 or 3 depending
	/// on which control method ran last.
	/// </summary>
	private float harnessRecoveryTime;
	private float harnessSpeedAmount;
	private float harnessTurnAmount;

	public float smoothHarnessSwing;
	private float smoothHarnessSwingV;

	public float smoothHarnessSpeed;
	private float smoothHarnessSpeedV;

	/// <summary>
	/// totalDive, totalSwing and totalSpeed are the canopy values plus the harness offsets (and, in
	/// persistants0, surge). The rotation and the speed damping work from these totals rather than
	/// from the canopy values alone.
	/// </summary>
	public float totalDive;
	private float totalDiveV;

	public float totalSwing;

	public float smoothDive;
	private float smoothDiveV;

	public float smoothTurn;

	public float smoothSwing;
	private float smoothSwingV;

	/// <summary>
	/// canopySpeed is the forward-speed target a control method sets. smoothCanopySpeed is the
	/// damped value that is actually applied along the canopy's local forward axis.
	/// </summary>
	public float canopySpeed;
	private float canopySpeedV;

	public float smoothCanopySpeed;
	/// <summary>
	/// These multiply Time.deltaTime to give the damping time for speed and gravity. For example,
	/// 100 at 60 frames per second is about 1.67 seconds.
	/// </summary>
	private float canopySpeedTimeSpeed;
	private float canopySpeedTimeGravity;
	public float totalSpeed;

	/// <summary>
	/// canopyGravity is the target downward speed. smoothGravity is its damped value, which is
	/// subtracted from the movement's y component.
	/// </summary>
	public float smoothGravity;
	private float canopyGravityV;
	public float canopyGravity;

	/// <summary>
	/// Update stores the y component of the rotation quaternion here, not the yaw angle in degrees.
	/// </summary>
	public float currentCanopyRotY;

	public Vector3 canopyMovement;
	public Vector3 canopyForward;

	public CharacterController controller;

	public Animator anim;

	/// <summary>
	/// The persistants methods rewrite these limits on every call. maxDive and maxToggle are fixed
	/// per set, while in suffix 1 maxRearTurn follows speed and sets the step size of the
	/// rear-riser target.
	/// </summary>
	private float maxDive;
	private float maxToggle;
	private float maxRearTurn;

	/// <summary>
	/// Each animation channel has four values: a target in [-1, 1] stepped by the anim helpers, a
	/// smoothed value Update sends to the Animator, its velocity reference, and a smoothing time in
	/// seconds.
	/// </summary>
	private float flareAnim;
	private float smoothFlareAnim;
	private float smoothFlareAnimV;
	private float flareTime;

	private float toggleAnim;
	private float smoothToggleAnim;
	private float smoothToggleAnimV;
	private float toggleTime;

	private float frontFlareAnim;
	private float smoothFrontFlareAnim;
	private float smoothFrontFlareAnimV;
	private float frontFlareTime;

	private float frontAnim;
	private float smoothFrontsAnim;
	private float smoothFrontsAnimV;
	private float frontTime;

	private float rearFlareAnim;
	private float smoothRearFlareAnim;
	private float smoothRearFlareAnimV;
	private float rearFlareTime;

	private float rearAnim;
	private float smoothRearAnim;
	private float smoothRearAnimV;
	private float rearAnimTime;

	/// <summary>
	/// rearFlare1 picks this dive target from totalDive. Because it is a field, it keeps its last
	/// value whenever no band matches.
	/// </summary>
	private float rearRecoveryAmount;

	/// <summary>
	/// openingSurge sets surgeAmount as a dive-bonus target and resetSurge clears it. surge is its
	/// damped value: persistants0 adds it to totalDive, while resFullFlight0 and fullFlight1 add it
	/// to their dive targets.
	/// </summary>
	public float surge;
	public float surgeAmount;
	private float surgeV;

	/// <summary>
	/// The openingCharacteristics methods set these, and setSpeedsFromOpening copies them into the
	/// damped speed and gravity.
	/// </summary>
	public float openingSpeed;
	public float openingGravity;

	/// <summary>
	/// These are landing thresholds written per set by the openingCharacteristics methods, for
	/// example 5 and 7 for suffix 0 and 10 and 20 for suffix 1.
	/// </summary>
	public float heavyLand;
	public float slowLand;
	public float fastLand;

	/// <summary>
	/// These are distance and height pairs, one per kind of control. The persistants methods
	/// rewrite them on every call; in suffix 1 the full-flight pair depends on totalDive and the
	/// flare pair on height above ground.
	/// </summary>
	public float fullFlightDistance;
	public float fullFlightHeight;

	public float flareDistance;
	public float flareHeight;

	public float frontsDistance;
	public float frontsHeight;

	public float rearsDistance;
	public float rearsHeight;

	public float toggleDistance;
	public float toggleHeight;

	private float dynamicDistance;
	private float dynamicHeight;

	public float harnessDistance;
	public float harnessHeight;

	/// <summary>
	/// This class only reads this flag. In suffix 1 it switches rearFlare1's airborne braking on or
	/// off, and it makes persistants1 wind the speed target down instead of rebuilding it.
	/// </summary>
	public bool playerIsGrounded;
	public bool hasOpeningSurge;

	/// <summary>
	/// Caches the Animator on this object, which Update and every anim helper then use, so the
	/// object needs an Animator. It also zeroes the animation targets.
	/// </summary>
	public void Start()
	{
		anim = GetComponent<Animator>();

		flareAnim = 0.0f;
		toggleAnim = 0.0f;

		frontFlareAnim = 0.0f;
		frontAnim = 0.0f;

		rearFlareAnim = 0.0f;
		rearAnim = 0.0f;
	}

	/// <summary>
	/// Jumps the damped speed and gravity straight to the opening values, so the next persistants
	/// call damps from there instead of from zero. An openingCharacteristics method must run first,
	/// otherwise both values are copied as zero.
	/// </summary>
	public void setSpeedsFromOpening()
	{
		smoothCanopySpeed = openingSpeed;
		smoothGravity = openingGravity;
	}

	/// <summary>
	/// Sets a 30-degree dive-bonus target and schedules resetSurge two seconds later. persistants0
	/// damps surge up toward 30 and back down to 0 once the target is cleared.
	/// </summary>
	public void openingSurge()
	{
		surgeAmount = 30f;
		// Invoke looks the method up by this string, so renaming resetSurge means changing the
		// string as well.
		Invoke("resetSurge", 2f);
		hasOpeningSurge = true;
	}
	public void resetSurge()
	{
		surgeAmount = 0f;
	}

	/// <summary>
	/// Each anim helper does four things. It sets the Animator's canopyInput integer for its
	/// control group (1 fronts, 2 toggles, 3 rears), steps its own target by 0.1, sets its
	/// smoothing time, and zeroes the smoothed values of the other groups so they snap to neutral
	/// instead of blending out. For example, ten consecutive calls take the toggle target from 0 to
	/// -1, where Update clamps it.
	/// </summary>
	private void animLToggle()
	{
		anim.SetInteger("canopyInput", 2);
		toggleAnim -= 0.1f;
		toggleTime = 0.8f;
		smoothFrontsAnim = 0;
		smoothFrontFlareAnim = 0;
		smoothRearAnim = 0;
		smoothRearFlareAnim = 0;
		// Clearing the flare target in the same group lets a toggle turn replace a flare; the
		// flare's smoothed value then eases down over flareTime.
		flareAnim = 0;
	}
	private void animRToggle()
	{
		anim.SetInteger("canopyInput", 2);
		toggleAnim += 0.1f;
		toggleTime = 0.8f;
		smoothFrontsAnim = 0;
		smoothFrontFlareAnim = 0;
		smoothRearAnim = 0;
		smoothRearFlareAnim = 0;
		flareAnim = 0f;
	}
	/// <summary>
	/// A flareTime of 1 second makes the flare blend slower than the 0.8 seconds used by the turn
	/// helpers.
	/// </summary>
	private void animToggleFlare()
	{
		anim.SetInteger("canopyInput", 2);
		flareAnim += 0.1f;
		flareTime = 1f;
		smoothFrontsAnim = 0;
		smoothFrontFlareAnim = 0;
		smoothRearAnim = 0;
		smoothRearFlareAnim = 0;
		toggleAnim = 0f;
	}

	private void animLRear()
	{
		anim.SetInteger("canopyInput", 3);
		rearAnim -= 0.1f;
		rearAnimTime = 0.8f;
		smoothFrontsAnim = 0;
		smoothFrontFlareAnim = 0;
		smoothToggleAnim = 0;
		smoothFlareAnim = 0;
		rearFlareAnim = 0;
	}
	private void animRRear()
	{
		anim.SetInteger("canopyInput", 3);
		rearAnim += 0.1f;
		rearAnimTime = 0.8f;
		smoothFrontsAnim = 0;
		smoothFrontFlareAnim = 0;
		smoothToggleAnim = 0;
		smoothFlareAnim = 0;
		rearFlareAnim = 0;
	}
	private void animRearFlare()
	{
		anim.SetInteger("canopyInput", 3);
		rearFlareAnim += 0.1f;
		rearFlareTime = 1f;
		rearAnim = 0f;
		smoothFrontsAnim = 0;
		smoothFrontFlareAnim = 0;
		smoothToggleAnim = 0;
		smoothFlareAnim = 0;
	}

	private void animLFront()
	{
		anim.SetInteger("canopyInput", 1);
		frontAnim -= 0.1f;
		frontTime = 0.8f;
		smoothToggleAnim = 0;
		smoothFlareAnim = 0;
		smoothRearAnim = 0;
		smoothRearFlareAnim = 0;
		frontFlareAnim = 0f;
	}
	private void animRFront()
	{
		anim.SetInteger("canopyInput", 1);
		frontAnim += 0.1f;
		frontTime = 0.8f;
		smoothToggleAnim = 0;
		smoothFlareAnim = 0;
		smoothRearAnim = 0;
		smoothRearFlareAnim = 0;
		frontFlareAnim = 0f;
	}
	private void animFrontFlare()
	{
		anim.SetInteger("canopyInput", 1);
		frontFlareAnim += 0.1f;
		frontFlareTime = 0.8f;
		smoothToggleAnim = 0;
		smoothFlareAnim = 0;
		smoothRearAnim = 0;
		smoothRearFlareAnim = 0;
		frontAnim = 0f;
	}

	/// <summary>
	/// Sends all six targets back to 0 with a 0.3-second blend, so released controls return the rig
	/// to neutral faster than the press blends do. canopyInput is left at its last value.
	/// </summary>
	private void animFullFlight()
	{
		flareAnim = 0;
		flareTime = 0.3f;

		toggleAnim = 0;
		toggleTime = 0.3f;

		frontAnim = 0;
		frontTime = 0.3f;

		frontFlareAnim = 0;
		frontFlareTime = 0.3f;

		rearAnim = 0;
		rearAnimTime = 0.3f;

		rearFlareAnim = 0;
		rearFlareTime = 0.3f;
	}

	//------------------mid-air collision course
	public void leftHarness0()
	{
		// Each left or right harness method damps toward its own current value plus an amount, so
		// the target keeps moving and the value drifts steadily while the method is called. Swing
		// instead heads for a fixed 5 degrees, and turn moves negative here and positive in the
		// right-hand version.
		smoothHarnessSpeed = Mathf.SmoothDamp(smoothHarnessSpeed, smoothHarnessSpeed + harnessSpeedAmount, ref smoothHarnessSpeedV, 0.8f);
		smoothHarnessTurn = Mathf.SmoothDampAngle(smoothHarnessTurn, smoothHarnessTurn - harnessTurnAmount, ref smoothHarnessTurnV, 0.8f);
		smoothHarnessDive = Mathf.SmoothDampAngle(smoothHarnessDive, smoothHarnessDive + harnessDiveAmount, ref smoothHarnessDiveV, 0.8f);
		smoothHarnessSwing = Mathf.SmoothDampAngle(smoothHarnessSwing, 5, ref smoothHarnessSwingV, 0.8f);
	}
	/// <summary>
	/// Mirrors leftHarness0 with the turn and swing signs flipped.
	/// </summary>
	public void rightHarness0()
	{
		smoothHarnessSpeed = Mathf.SmoothDamp(smoothHarnessSpeed, smoothHarnessSpeed + harnessSpeedAmount, ref smoothHarnessSpeedV, 0.8f);
		smoothHarnessTurn = Mathf.SmoothDampAngle(smoothHarnessTurn, smoothHarnessTurn + harnessTurnAmount, ref smoothHarnessTurnV, 0.8f);
		smoothHarnessDive = Mathf.SmoothDampAngle(smoothHarnessDive, smoothHarnessDive + harnessDiveAmount, ref smoothHarnessDiveV, 0.8f);
		smoothHarnessSwing = Mathf.SmoothDampAngle(smoothHarnessSwing, -5, ref smoothHarnessSwingV, 0.8f);
	}
	/// <summary>
	/// Damps all four harness offsets back to zero, with swing taking 1 second and the others 0.5
	/// seconds.
	/// </summary>
	public void resetHarness0()
	{
		smoothHarnessSpeed = Mathf.SmoothDamp(smoothHarnessSpeed, 0, ref smoothHarnessSpeedV, 0.5f);
		smoothHarnessTurn = Mathf.SmoothDampAngle(smoothHarnessTurn, 0, ref smoothHarnessTurnV, 0.5f);
		smoothHarnessDive = Mathf.SmoothDampAngle(smoothHarnessDive, 0, ref smoothHarnessDiveV, 0.5f);
		smoothHarnessSwing = Mathf.SmoothDampAngle(smoothHarnessSwing, 0, ref smoothHarnessSwingV, 1f);
	}

	/// <summary>
	/// The toggle offset drifts 2 degrees further each call, dive heads for 25, swing rolls with
	/// the turn, and speed follows dive: at dive 25 it is 10 + 25/4 = 16.25. The rear and front
	/// offsets ease back to 0, so only the toggles steer.
	/// </summary>
	public void leftToggle0()
	{
		canopyGravity = 5.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, smoothToggle - 2, ref smoothToggleV, 1f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 25f, ref smoothDiveV, 2f);
		// smoothTurn is an absolute heading: the current yaw plus the offsets. Once persistants0
		// applies it, the heading changes by the offset sum each time; for example, smoothToggle
		// -2 lowers the yaw by 2 degrees per applied frame.
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothRear + smoothFront;

		// Swing targets its own value plus 25, so it keeps growing until persistants0 clamps it at
		// 60.
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, smoothSwing + 25, ref smoothSwingV, 1f);
		canopySpeed = 10f + (smoothDive / 4f);

		animLToggle();
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}
	/// <summary>
	/// Mirrors leftToggle0 with the toggle and swing signs flipped.
	/// </summary>
	public void rightToggle0()
	{
		canopyGravity = 5.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, smoothToggle + 2, ref smoothToggleV, 1f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 25, ref smoothDiveV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, smoothSwing - 25, ref smoothSwingV, 1f);
		canopySpeed = 10f + (smoothDive / 4f);

		animRToggle();
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}

	/// <summary>
	/// Forward speed drops to -0.5 and gravity to 2. Once smoothDive, heading for -5, falls below
	/// -3.8, persistants0 adds 3 to the gravity, giving 5.
	/// </summary>
	public void flare0()
	{
		canopyGravity = 2;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, -5, ref smoothDiveV, 0.8f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0, ref smoothSwingV, 0.5f);
		canopySpeed = -0.5f;

		animToggleFlare();
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}

	/// <summary>
	/// The rear offset drifts by 2 per target with slow 2-second damping, dive heads for -5, and
	/// speed is -1 + dive/4.5. For example, dive -5 gives about -2.11.
	/// </summary>
	public void leftRear0()
	{
		canopyGravity = 5.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.8f);
		smoothRear = Mathf.SmoothDampAngle(smoothRear, smoothRear - 2, ref smoothRearV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, -5f, ref smoothDiveV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothRear + smoothFront;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 1, ref smoothSwingV, 1f);
		canopySpeed = -1f + (smoothDive / 4.5f);

		animLRear();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}
	/// <summary>
	/// Mirrors leftRear0 with the rear and swing signs flipped, except that smoothToggle is eased
	/// only once, at 0.5 seconds.
	/// </summary>
	public void rightRear0()
	{
		canopyGravity = 5.1f;

		smoothRear = Mathf.SmoothDampAngle(smoothRear, smoothRear + 2, ref smoothRearV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, -5, ref smoothDiveV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothRear + smoothFront;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, -1, ref smoothSwingV, 1f);
		canopySpeed = -1f + (smoothDive / 4.5f);

		animRRear();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}

	/// <summary>
	/// The rear offset damps to 0, dive heads for -10 and speed is -1 + dive/4.5, about -3.22 at
	/// dive -10. With dive below -3.8, persistants0 adds 3 to the 5.1 gravity set here.
	/// </summary>
	public void rearFlare0()
	{
		canopyGravity = 5.1f;

		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 2f);

		smoothDive = Mathf.SmoothDampAngle(smoothDive, -10, ref smoothDiveV, 2f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0, ref smoothSwingV, 1f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothRear + smoothFront;

		canopySpeed = -1f + (smoothDive / 4.5f);

		animRearFlare();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}

	/// <summary>
	/// Dive targets 100 over 3 seconds, but persistants0 caps it at 50, so speed tops out at 5 +
	/// 50/4 = 17.5. Swing heads for 50.
	/// </summary>
	public void leftFront0()
	{
		canopyGravity = 5.1f;

		// smoothFront uses plain SmoothDamp rather than the angle version, so it does not wrap at
		// 180 degrees; persistants0 keeps it within 2 in either direction anyway.
		smoothFront = Mathf.SmoothDamp(smoothFront, smoothFront - 2, ref smoothFrontV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 100, ref smoothDiveV, 3f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 50, ref smoothSwingV, 1f);
		canopySpeed = 5f + (smoothDive / 4f);

		animLFront();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothRear = Mathf.SmoothDamp(smoothRear, 0, ref smoothRearV, 0.5f);
	}
	/// <summary>
	/// Mirrors leftFront0 with the front offset and swing signs flipped.
	/// </summary>
	public void rightFront0()
	{
		canopyGravity = 5.1f;

		smoothFront = Mathf.SmoothDamp(smoothFront, smoothFront + 2, ref smoothFrontV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 100, ref smoothDiveV, 3f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, -50, ref smoothSwingV, 1f);
		canopySpeed = 5f + (smoothDive / 4f);

		animRFront();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothRear = Mathf.SmoothDamp(smoothRear, 0, ref smoothRearV, 0.5f);
	}

	/// <summary>
	/// Dive heads for 80 but is capped at 50 by persistants0, giving a speed of up to 5 + 50/4.5,
	/// about 16.1. Here smoothTurn is computed after the animation call and after the front and
	/// rear offsets start easing to 0.
	/// </summary>
	public void frontFlare0()
	{
		canopyGravity = 5.1f;
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 2f);
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 80, ref smoothDiveV, 3f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0, ref smoothSwingV, 1f);
		canopySpeed = 5f + (smoothDive / 4.5f);

		animFrontFlare();
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothRear = Mathf.SmoothDamp(smoothRear, 0, ref smoothRearV, 0.5f);
	}

	/// <summary>
	/// Every offset, as well as dive and swing, damps to 0, and speed settles at 8 + dive/4, which
	/// is 8 at dive 0. This method also arms the harness amounts, so harness input has a full
	/// effect only after a fullFlight method has run.
	/// </summary>
	public void fullFlight0()
	{
		canopyGravity = 5.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 0.8f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.8f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 0, ref smoothDiveV, 0.8f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0, ref smoothSwingV, 0.8f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;
		canopySpeed = 8f + (smoothDive / 4f);
		animFullFlight();

		harnessRecoveryTime = 0.5f;
		harnessDiveAmount = 5f;
		harnessSpeedAmount = 0.1f;
		harnessTurnAmount = 0.1f;

	}

	/// <summary>
	/// Per-frame integrator for suffix 0. It clamps what the control methods wrote, adds the
	/// harness and surge offsets, damps speed and gravity, moves the controller and sets the
	/// rotation. The movement direction comes from TransformDirection before the new rotation is
	/// applied, so it follows the previous orientation.
	/// </summary>
	public void persistants0()
	{
		maxDive = 50f;
		maxToggle = 2f;

		// Only the upper dive bound is enforced here; a dive below -3.8 instead triggers 3 extra
		// gravity further down.
		if (smoothDive > maxDive) { smoothDive = maxDive; }

		// Toggle, front and rear offsets stay within 2 degrees either way, which caps the heading
		// change from the three together at 6 degrees per applied frame.
		if (smoothToggle > maxToggle) { smoothToggle = maxToggle; }
		else if (smoothToggle < -maxToggle) { smoothToggle = -maxToggle; }

		if (smoothFront > maxToggle) { smoothFront = maxToggle; }
		else if (smoothFront < -maxToggle) { smoothFront = -maxToggle; }

		if (smoothRear > maxToggle) { smoothRear = maxToggle; }
		else if (smoothRear < -maxToggle) { smoothRear = -maxToggle; }

		if (smoothRear > 2) { smoothRear = 2; }
		if (smoothRear < -2) { smoothRear = -2; }

		//------------Prevent the canopy from becoming lethally fast, like a bastard
		if (smoothDive < -3.8f) { canopyGravity += 3f; }

		//-----------Yaw is not adequately controllable, so sligtly limited
		if (smoothSwing > 60f) { smoothSwing = 60f; }
		else if (smoothSwing < -60f) { smoothSwing = -60f; }
		//------------Explosive opening injects a bit of "dive"
		surge = Mathf.SmoothDamp(surge, surgeAmount, ref surgeV, 50f * Time.deltaTime);

		// By this point the extra gravity has been added on top of the control method's value, so
		// flare0's 2 becomes 5. Surge has also been damped toward surgeAmount with a smoothing
		// time of 50 × deltaTime, about 0.83 seconds at 60 frames per second.
		canopySpeedTimeSpeed = 100.00f;
		canopySpeedTimeGravity = 100.00f;

		// The harness offsets are added after clamping, so they can push total dive past 50 and
		// total swing past 60. Of the persistants methods, only this one adds surge to totalDive.
		totalSpeed = canopySpeed + smoothHarnessSpeed;
		totalSwing = smoothSwing + smoothHarnessSwing;
		totalDive = smoothDive + smoothHarnessDive + surge;

		smoothCanopySpeed = Mathf.SmoothDamp(smoothCanopySpeed, totalSpeed, ref canopySpeedV, canopySpeedTimeSpeed * Time.deltaTime);
		smoothGravity = Mathf.SmoothDamp(smoothGravity, canopyGravity, ref canopyGravityV, canopySpeedTimeGravity * Time.deltaTime);

		// Speed is applied along local z and turned into world space, so the canopy's pitch,
		// heading and roll all shape where the forward speed points.
		canopyForward = new Vector3(0, 0, smoothCanopySpeed);
		canopyForward = transform.TransformDirection(canopyForward);
		// This is a velocity per second: forward motion along the canopy's facing plus
		// smoothGravity downward. Move scales it by deltaTime.
		Vector3 canopyMovement = canopyForward + new Vector3(0, -smoothGravity, 0);

		// In this Euler order, totalDive pitches about x, smoothTurn sets the heading about y, and
		// totalSwing rolls about z.
		transform.rotation = Quaternion.Euler(totalDive, smoothTurn, totalSwing);
		controller.Move(canopyMovement * Time.deltaTime);

		// The distance and height values are rewritten with fixed numbers for this set on every
		// call.
		fullFlightDistance = 9f;
		fullFlightHeight = -5f;

		flareDistance = 5f;
		flareHeight = -2f;

		frontsDistance = 10f;
		frontsHeight = -10f;

		rearsDistance = 5f;
		rearsHeight = -2f;

		toggleDistance = 9.5f;
		toggleHeight = -8f;
	}
	/// <summary>
	/// Sets opening speed 5 and gravity 5.1 for setSpeedsFromOpening, plus this set's landing
	/// thresholds.
	/// </summary>
	public void openingCharacteristics0()
	{
		openingSpeed = 5f;
		openingGravity = 5.1f;

		slowLand = 5f;
		fastLand = 7f;
		heavyLand = -1f;
	}

	//----Frivolous
	public void lineTwistsModerate0()
	{

		// Line-twist states pull toggle, dive and swing toward small fixed values and include
		// smoothHarnessTurn in the heading sum. They touch neither the animation nor the harness
		// amounts.
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0.5f, ref smoothToggleV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 5f, ref smoothDiveV, 2f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, -5f, ref smoothSwingV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;
		canopySpeed = 8f;
		canopyGravity = 5.1f;
	}
	/// <summary>
	/// Doubles the moderate twist offsets and raises gravity to 6.
	/// </summary>
	public void lineTwistsSevere0()
	{

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 1, ref smoothToggleV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 10, ref smoothDiveV, 2f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, -10, ref smoothSwingV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;
		canopySpeed = 8f;
		canopyGravity = 6f;
	}






	//---------------------this shitstorm is only needed because "reserve" only has a few differences from "main"..................
	//------------------mid-air collision course
	public void resLeftHarness0()
	{
		// The res-prefixed harness methods use the same values as the suffix-0 ones.
		smoothHarnessSpeed = Mathf.SmoothDamp(smoothHarnessSpeed, smoothHarnessSpeed + harnessSpeedAmount, ref smoothHarnessSpeedV, 0.8f);
		smoothHarnessTurn = Mathf.SmoothDampAngle(smoothHarnessTurn, smoothHarnessTurn - harnessTurnAmount, ref smoothHarnessTurnV, 0.8f);
		smoothHarnessDive = Mathf.SmoothDampAngle(smoothHarnessDive, smoothHarnessDive + harnessDiveAmount, ref smoothHarnessDiveV, 0.8f);
		smoothHarnessSwing = Mathf.SmoothDampAngle(smoothHarnessSwing, 5, ref smoothHarnessSwingV, 0.8f);
	}
	public void resRightHarness0()
	{
		smoothHarnessSpeed = Mathf.SmoothDamp(smoothHarnessSpeed, smoothHarnessSpeed + harnessSpeedAmount, ref smoothHarnessSpeedV, 0.8f);
		smoothHarnessTurn = Mathf.SmoothDampAngle(smoothHarnessTurn, smoothHarnessTurn + harnessTurnAmount, ref smoothHarnessTurnV, 0.8f);
		smoothHarnessDive = Mathf.SmoothDampAngle(smoothHarnessDive, smoothHarnessDive + harnessDiveAmount, ref smoothHarnessDiveV, 0.8f);
		smoothHarnessSwing = Mathf.SmoothDampAngle(smoothHarnessSwing, -5, ref smoothHarnessSwingV, 0.8f);
	}
	public void resResetHarness0()
	{
		smoothHarnessSpeed = Mathf.SmoothDamp(smoothHarnessSpeed, 0, ref smoothHarnessSpeedV, 0.5f);
		smoothHarnessTurn = Mathf.SmoothDampAngle(smoothHarnessTurn, 0, ref smoothHarnessTurnV, 0.5f);
		smoothHarnessDive = Mathf.SmoothDampAngle(smoothHarnessDive, 0, ref smoothHarnessDiveV, 0.5f);
		smoothHarnessSwing = Mathf.SmoothDampAngle(smoothHarnessSwing, 0, ref smoothHarnessSwingV, 1f);
	}

	/// <summary>
	/// Same as leftToggle0 except the speed base is 8 instead of 10, for example 14.25 at dive 25.
	/// </summary>
	public void resLeftToggle0()
	{
		canopyGravity = 5.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, smoothToggle - 2, ref smoothToggleV, 1f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 25f, ref smoothDiveV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothRear + smoothFront;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, smoothSwing + 25, ref smoothSwingV, 1f);
		canopySpeed = 8f + (smoothDive / 4f);

		animLToggle();
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}
	/// <summary>
	/// Mirrors resLeftToggle0 with the toggle and swing signs flipped.
	/// </summary>
	public void resRightToggle0()
	{
		canopyGravity = 5.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, smoothToggle + 2, ref smoothToggleV, 1f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 25, ref smoothDiveV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, smoothSwing - 25, ref smoothSwingV, 1f);
		canopySpeed = 8f + (smoothDive / 4f);

		animRToggle();
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}

	/// <summary>
	/// Uses the same values as flare0.
	/// </summary>
	public void resFlare0()
	{
		canopyGravity = 2;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, -5, ref smoothDiveV, 0.8f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0, ref smoothSwingV, 0.5f);
		canopySpeed = -0.5f;

		animToggleFlare();
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}

	/// <summary>
	/// Uses the same values as leftRear0, including the double easing of smoothToggle.
	/// </summary>
	public void resLeftRear0()
	{
		canopyGravity = 5.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.8f);
		smoothRear = Mathf.SmoothDampAngle(smoothRear, smoothRear - 2, ref smoothRearV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, -5f, ref smoothDiveV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothRear + smoothFront;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 1, ref smoothSwingV, 1f);
		canopySpeed = -1f + (smoothDive / 4.5f);

		animLRear();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}
	public void resRightRear0()
	{
		canopyGravity = 5.1f;

		smoothRear = Mathf.SmoothDampAngle(smoothRear, smoothRear + 2, ref smoothRearV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, -5, ref smoothDiveV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothRear + smoothFront;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, -1, ref smoothSwingV, 1f);
		canopySpeed = -1f + (smoothDive / 4.5f);

		animRRear();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}

	public void resRearFlare0()
	{
		canopyGravity = 5.1f;

		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 2f);

		smoothDive = Mathf.SmoothDampAngle(smoothDive, -10, ref smoothDiveV, 2f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0, ref smoothSwingV, 1f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothRear + smoothFront;

		canopySpeed = -1f + (smoothDive / 4.5f);

		animRearFlare();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
	}

	/// <summary>
	/// The front speed base is 3 instead of 5, so at the 50 dive cap the speed is 15.5.
	/// </summary>
	public void resLeftFront0()
	{
		canopyGravity = 5.1f;

		smoothFront = Mathf.SmoothDamp(smoothFront, smoothFront - 2, ref smoothFrontV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 100, ref smoothDiveV, 3f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 50, ref smoothSwingV, 1f);
		canopySpeed = 3f + (smoothDive / 4f);

		animLFront();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothRear = Mathf.SmoothDamp(smoothRear, 0, ref smoothRearV, 0.5f);
	}
	public void resRightFront0()
	{
		canopyGravity = 5.1f;

		smoothFront = Mathf.SmoothDamp(smoothFront, smoothFront + 2, ref smoothFrontV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 100, ref smoothDiveV, 3f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, -50, ref smoothSwingV, 1f);
		canopySpeed = 3f + (smoothDive / 4f);

		animRFront();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothRear = Mathf.SmoothDamp(smoothRear, 0, ref smoothRearV, 0.5f);
	}

	/// <summary>
	/// The front speed base is 3, so at the 50 dive cap the speed is about 14.1.
	/// </summary>
	public void resFrontFlare0()
	{
		canopyGravity = 5.1f;
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 2f);
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 80, ref smoothDiveV, 3f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0, ref smoothSwingV, 1f);
		canopySpeed = 3f + (smoothDive / 4.5f);

		animFrontFlare();
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothRear = Mathf.SmoothDamp(smoothRear, 0, ref smoothRearV, 0.5f);
	}

	/// <summary>
	/// Unlike fullFlight0, dive targets the current surge instead of 0 and the speed base is 5.
	/// resPersistants0 never adds surge to totalDive, so in this set surge reaches the pitch only
	/// through this target.
	/// </summary>
	public void resFullFlight0()
	{
		canopyGravity = 5.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 0.8f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.8f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 0 + surge, ref smoothDiveV, 0.8f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0, ref smoothSwingV, 0.8f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear;
		canopySpeed = 5f + (smoothDive / 4f);
		animFullFlight();

		harnessRecoveryTime = 0.5f;
		harnessDiveAmount = 5f;
		harnessSpeedAmount = 0.1f;
		harnessTurnAmount = 0.1f;

	}

	/// <summary>
	/// Same integrator as persistants0, with two differences: surge always decays toward 0 over one
	/// second regardless of surgeAmount, and totalDive leaves surge out.
	/// </summary>
	public void resPersistants0()
	{
		maxDive = 50f;
		maxToggle = 2f;

		if (smoothDive > maxDive) { smoothDive = maxDive; }

		if (smoothToggle > maxToggle) { smoothToggle = maxToggle; }
		else if (smoothToggle < -maxToggle) { smoothToggle = -maxToggle; }

		if (smoothFront > maxToggle) { smoothFront = maxToggle; }
		else if (smoothFront < -maxToggle) { smoothFront = -maxToggle; }

		if (smoothRear > maxToggle) { smoothRear = maxToggle; }
		else if (smoothRear < -maxToggle) { smoothRear = -maxToggle; }

		if (smoothRear > 2) { smoothRear = 2; }
		if (smoothRear < -2) { smoothRear = -2; }

		//------------Prevent the canopy from becoming lethally fast, like a bastard
		if (smoothDive < -3.8f) { canopyGravity += 3f; }
		//-----------Yaw is not adequately controllable, so sligtly limited
		if (smoothSwing > 60f) { smoothSwing = 60f; }
		else if (smoothSwing < -60f) { smoothSwing = -60f; }
		//------------Explosive opening injects a bit of "dive"
		surge = Mathf.SmoothDamp(surge, 0, ref surgeV, 1f);

		canopySpeedTimeSpeed = 100.00f;
		canopySpeedTimeGravity = 100.00f;

		totalSpeed = canopySpeed + smoothHarnessSpeed;
		totalSwing = smoothSwing + smoothHarnessSwing;
		totalDive = smoothDive + smoothHarnessDive;

		smoothCanopySpeed = Mathf.SmoothDamp(smoothCanopySpeed, totalSpeed, ref canopySpeedV, canopySpeedTimeSpeed * Time.deltaTime);
		smoothGravity = Mathf.SmoothDamp(smoothGravity, canopyGravity, ref canopyGravityV, canopySpeedTimeGravity * Time.deltaTime);

		canopyForward = new Vector3(0, 0, smoothCanopySpeed);
		canopyForward = transform.TransformDirection(canopyForward);
		Vector3 canopyMovement = canopyForward + new Vector3(0, -smoothGravity, 0);

		transform.rotation = Quaternion.Euler(totalDive, smoothTurn, totalSwing);
		controller.Move(canopyMovement * Time.deltaTime);

		fullFlightDistance = 9f;
		fullFlightHeight = -5f;

		flareDistance = 5f;
		flareHeight = -2f;

		frontsDistance = 10f;
		frontsHeight = -10f;

		rearsDistance = 5f;
		rearsHeight = -2f;

		toggleDistance = 9.5f;
		toggleHeight = -8f;
	}
	/// <summary>
	/// Compared with openingCharacteristics0, this sets a heavier opening gravity of 7 and lower
	/// landing thresholds of 3 and 5.
	/// </summary>
	public void resOpeningCharacteristics0()
	{
		openingSpeed = 5f;
		openingGravity = 7f;

		slowLand = 3f;
		fastLand = 5f;
		heavyLand = -1f;
	}

	/// <summary>
	/// Speed, turn and dive targets drift as in suffix 0, but swing heads for 89 degrees. After
	/// fullFlight1, each call raises the targets by 10 speed, 1.5 turn and 30 dive (0 dive below 50
	/// height above ground), within the limits persistants1 applies.
	/// </summary>
	public void leftHarness1()
	{
		smoothHarnessSpeed = Mathf.SmoothDamp(smoothHarnessSpeed, smoothHarnessSpeed + harnessSpeedAmount, ref smoothHarnessSpeedV, 0.8f);
		smoothHarnessTurn = Mathf.SmoothDampAngle(smoothHarnessTurn, smoothHarnessTurn - harnessTurnAmount, ref smoothHarnessTurnV, 0.8f);
		smoothHarnessDive = Mathf.SmoothDampAngle(smoothHarnessDive, smoothHarnessDive + harnessDiveAmount, ref smoothHarnessDiveV, 0.8f);
		smoothHarnessSwing = Mathf.SmoothDampAngle(smoothHarnessSwing, 89, ref smoothHarnessSwingV, 0.8f);
	}
	/// <summary>
	/// Mirrors leftHarness1 with turn and swing flipped, swing heading for -89.
	/// </summary>
	public void rightHarness1()
	{
		smoothHarnessSpeed = Mathf.SmoothDamp(smoothHarnessSpeed, smoothHarnessSpeed + harnessSpeedAmount, ref smoothHarnessSpeedV, 0.8f);
		smoothHarnessTurn = Mathf.SmoothDampAngle(smoothHarnessTurn, smoothHarnessTurn + harnessTurnAmount, ref smoothHarnessTurnV, 0.8f);
		smoothHarnessDive = Mathf.SmoothDampAngle(smoothHarnessDive, smoothHarnessDive + harnessDiveAmount, ref smoothHarnessDiveV, 0.8f);
		smoothHarnessSwing = Mathf.SmoothDampAngle(smoothHarnessSwing, -89, ref smoothHarnessSwingV, 0.8f);
	}
	/// <summary>
	/// Speed recovers slowly over 3 seconds, and dive over harnessRecoveryTime, which the last
	/// control method set.
	/// </summary>
	public void resetHarness1()
	{
		smoothHarnessSpeed = Mathf.SmoothDamp(smoothHarnessSpeed, 0, ref smoothHarnessSpeedV, 3f);
		smoothHarnessTurn = Mathf.SmoothDampAngle(smoothHarnessTurn, 0, ref smoothHarnessTurnV, 0.5f);
		smoothHarnessDive = Mathf.SmoothDampAngle(smoothHarnessDive, 0, ref smoothHarnessDiveV, harnessRecoveryTime);
		smoothHarnessSwing = Mathf.SmoothDampAngle(smoothHarnessSwing, 0, ref smoothHarnessSwingV, 1f);
	}

	/// <summary>
	/// The 10.1 gravity is cut to 10 by persistants1's clamp. Dive heads for 45 within 0.8 seconds,
	/// and speed holds at 45 unless dive is negative; dive -8 would give 43.
	/// </summary>
	public void leftToggle1()
	{
		canopyGravity = 10.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, smoothToggle - 2, ref smoothToggleV, 0.8f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 45, ref smoothDiveV, 0.8f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, smoothSwing + 30f, ref smoothSwingV, 0.8f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;

		if (smoothDive < 0f) { canopySpeed = 45f + (smoothDive / 4f); }
		else { canopySpeed = 45f; }


		animLToggle();
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
		// persistants1 sets canopySpeedTimeSpeed to 200 in both of its branches before using it,
		// so only the gravity damping time set here reaches the damping.
		canopySpeedTimeSpeed = 100f;
		canopySpeedTimeGravity = 100f;

		harnessRecoveryTime = 3f;
	}
	/// <summary>
	/// Mirrors leftToggle1 with the toggle and swing signs flipped.
	/// </summary>
	public void rightToggle1()
	{
		canopyGravity = 10.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, smoothToggle + 2, ref smoothToggleV, 0.8f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 45, ref smoothDiveV, 0.8f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, smoothSwing - 30f, ref smoothSwingV, 0.8f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;

		if (smoothDive < 0f) { canopySpeed = 45f + (smoothDive / 4f); }
		else { canopySpeed = 45f; }


		animRToggle();
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
		canopySpeedTimeSpeed = 100f;
		canopySpeedTimeGravity = 100f;

		harnessRecoveryTime = 3f;
	}

	/// <summary>
	/// While gravity is below 5 it rises by 0.01 per call; any value at or above 5, such as 10
	/// after full flight, drops straight to 2. From 2 it takes about 300 calls to reach 5, after
	/// which it resets to 2 and climbs again.
	/// </summary>
	public void flare1()
	{
		if (canopyGravity < 5f) { canopyGravity += 0.01f; }
		else { canopyGravity = 2f; }

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, -5, ref smoothDiveV, 0.8f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0, ref smoothSwingV, 0.5f);
		canopySpeed = 10f;

		animToggleFlare();
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0f, ref smoothRearV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0f, ref smoothFrontV, 0.5f);
		canopySpeedTimeSpeed = 100.00f;
		canopySpeedTimeGravity = 100.00f;

		harnessRecoveryTime = 1f;
	}

	/// <summary>
	/// The rear offset steps by maxRearTurn with slow 5-second damping. persistants1 sets
	/// maxRearTurn to 2 above speed 40 and 3 otherwise, and it is 0 before persistants1 first runs.
	/// Swing targets 200 degrees beyond its current value, and persistants1 resets swing to 0 past
	/// a full turn. Speed changes only when dive is negative; otherwise the previous speed target
	/// stays.
	/// </summary>
	public void leftRear1()
	{
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.8f);
		smoothRear = Mathf.SmoothDampAngle(smoothRear, smoothRear - maxRearTurn, ref smoothRearV, 5f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 20f, ref smoothDiveV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, smoothSwing - 200f, ref smoothSwingV, 0.8f);

		canopyGravity = 12f;
		if (smoothDive < 0f) { canopySpeed = 30f + (smoothDive / 4f); }


		animLRear();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
		canopySpeedTimeSpeed = 100f;
		canopySpeedTimeGravity = 100f;

		harnessRecoveryTime = 3f;
	}
	/// <summary>
	/// Mirrors leftRear1 with the rear and swing signs flipped; unlike leftRear1, it eases
	/// smoothToggle only once.
	/// </summary>
	public void rightRear1()
	{
		smoothRear = Mathf.SmoothDampAngle(smoothRear, smoothRear + maxRearTurn, ref smoothRearV, 5f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 20f, ref smoothDiveV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, smoothSwing + 200f, ref smoothSwingV, 0.8f);

		canopyGravity = 12f;
		if (smoothDive < 0f) { canopySpeed = 30f + (smoothDive / 4f); }


		animRRear();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
		canopySpeedTimeSpeed = 100f;
		canopySpeedTimeGravity = 100f;

		harnessRecoveryTime = 3f;
	}

	/// <summary>
	/// In the air above damped speed 45, it trims the speed target by 0.15 and drops gravity and
	/// harness dive to 0. At or below 45, it cuts the damped speed by 0.1 and adds 0.1 gravity per
	/// call. Both branches set the harness turn amount to 0.25.
	/// </summary>
	public void rearFlare1()
	{
		if (!playerIsGrounded)
		{
			if (smoothCanopySpeed > 45f) { totalSpeed -= 0.15f; canopyGravity = 0f; harnessDiveAmount = 0f; harnessTurnAmount = 0.25f; }
			else { smoothCanopySpeed -= 0.1f; canopyGravity += 0.1f; harnessTurnAmount = 0.25f; }
		}

		// The rear offset is released quickly, with a 0.1-second damping time.
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0, ref smoothRearV, 0.1f);

		// The dive recovery target depends on totalDive: above 60 it is 0, between 40 and 60 it is
		// -10, and between 20 and 40 it is -25. At exactly 40 or 60, or at 20 and below, the
		// previous target stays. For example, totalDive 50 pulls smoothDive toward -10, which
		// persistants1 then floors at 0.
		if (totalDive > 60f) { rearRecoveryAmount = 0f; }
		else if (totalDive > 40f && totalDive < 60f) { rearRecoveryAmount = -10f; }
		else if (totalDive > 20f && totalDive < 40f) { rearRecoveryAmount = -25f; }

		smoothDive = Mathf.SmoothDampAngle(smoothDive, rearRecoveryAmount, ref smoothDiveV, 2f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0, ref smoothSwingV, 1f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;

		animRearFlare();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0, ref smoothFrontV, 0.5f);
		harnessRecoveryTime = 1f;

	}


	/// <summary>
	/// The 15.1 gravity is clamped to 10 by persistants1. Dive heads for 100, persistants1 caps
	/// totalDive at 85, and speed is 45 + dive/4 when dive is positive, so dive 80 gives 65.
	/// </summary>
	public void leftFront1()
	{
		canopyGravity = 15.1f;

		smoothFront = Mathf.SmoothDamp(smoothFront, smoothFront - 2, ref smoothFrontV, 1f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 100, ref smoothDiveV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 50, ref smoothSwingV, 1f);
		if (smoothDive > 0f) { canopySpeed = 45f + (smoothDive / 4f); }
		else { canopySpeed = 45f; }

		animLFront();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothRear = Mathf.SmoothDamp(smoothRear, 0, ref smoothRearV, 0.5f);
		// persistants1 replaces this 250 speed damping time with 200 before it is used.
		canopySpeedTimeSpeed = 250f;
		canopySpeedTimeGravity = 100f;

		harnessRecoveryTime = 3f;
	}
	/// <summary>
	/// Mirrors leftFront1 with the front offset and swing signs flipped.
	/// </summary>
	public void rightFront1()
	{
		canopyGravity = 15.1f;

		smoothFront = Mathf.SmoothDamp(smoothFront, smoothFront + 2, ref smoothFrontV, 1f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 100, ref smoothDiveV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;

		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, -50, ref smoothSwingV, 1f);
		if (smoothDive > 0f) { canopySpeed = 45f + (smoothDive / 4f); }
		else { canopySpeed = 45f; }

		animRFront();
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothRear = Mathf.SmoothDamp(smoothRear, 0, ref smoothRearV, 0.5f);

		canopySpeedTimeSpeed = 250f;
		canopySpeedTimeGravity = 100f;

		harnessRecoveryTime = 3f;
	}

	/// <summary>
	/// Dive heads for 80 over 3 seconds, where the speed is 45 + 20 = 65. The 12 gravity is clamped
	/// to 10.
	/// </summary>
	public void frontFlare1()
	{
		canopyGravity = 12f;
		smoothFront = Mathf.SmoothDamp(smoothFront, 0f, ref smoothFrontV, 0.5f);
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0f, ref smoothRearV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 80f, ref smoothDiveV, 3f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0, ref smoothSwingV, 1f);
		if (smoothDive > 0f) { canopySpeed = 45f + (smoothDive / 4f); }
		else { canopySpeed = 45f; }

		animFrontFlare();
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;
		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0, ref smoothToggleV, 0.5f);
		smoothRear = Mathf.SmoothDamp(smoothRear, 0, ref smoothRearV, 0.5f);
		canopySpeedTimeSpeed = 100.00f;
		canopySpeedTimeGravity = 100.00f;

		harnessRecoveryTime = 3f;
	}

	/// <summary>
	/// Gravity rises by 0.01 per call while below 5, as it is after a flare, and otherwise jumps to
	/// 10, so recovery from a flare starts gradually. Dive settles toward 15 plus any surge, speed
	/// holds at 40, and the harness amounts are armed for suffix 1.
	/// </summary>
	public void fullFlight1()
	{
		if (canopyGravity < 5f) { canopyGravity += 0.01f; }
		else { canopyGravity = 10f; }

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, 0f, ref smoothToggleV, 0.7f);
		smoothRear = Mathf.SmoothDampAngle(smoothRear, 0f, ref smoothRearV, 0.2f);
		smoothFront = Mathf.SmoothDamp(smoothFront, 0f, ref smoothFrontV, 0.2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 15 + surge, ref smoothDiveV, 3f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 0f, ref smoothSwingV, 0.8f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;

		if (smoothDive < 0f) { canopySpeed = 40f + (smoothDive / 4f); }
		else { canopySpeed = 40f; }


		animFullFlight();

		canopySpeedTimeSpeed = 200f;
		canopySpeedTimeGravity = 200f;

		harnessRecoveryTime = 3f;

		// Harness dive is off below 50 height above ground and set to 30 above it; at exactly 50
		// the previous amount stays.
		if (AltiScript.GetComponent<altiScript>().currentHeightAGL < 50f) { harnessDiveAmount = 0f; }
		else if (AltiScript.GetComponent<altiScript>().currentHeightAGL > 50f) { harnessDiveAmount = 30; }
		harnessSpeedAmount = 10f;
		harnessTurnAmount = 1.5f;
	}

	/// <summary>
	/// Integrator for suffix 1. It derives maxRearTurn from speed, builds total swing and dive, and
	/// clamps the offsets, dive, swing and gravity. It then chooses the speed target by ground
	/// contact, damps, rotates and moves. Finally it updates the distance and height values from
	/// dive and altitude.
	/// </summary>
	public void persistants1()
	{
		maxDive = 85f;
		maxToggle = 5f;

		if (smoothCanopySpeed > 40f) { maxRearTurn = 2f; }
		else { maxRearTurn = 3f; }

		// The totals are built from this frame's unclamped dive and swing, so the later smoothDive
		// floor and swing resets take effect on the next frame. totalDive and totalSwing get their
		// own limits below.
		totalSwing = smoothSwing + smoothHarnessSwing;
		totalDive = smoothDive + smoothHarnessDive;

		if (smoothToggle > maxToggle) { smoothToggle = maxToggle; }
		else if (smoothToggle < -maxToggle) { smoothToggle = -maxToggle; }

		if (smoothHarnessTurn > maxToggle) { smoothHarnessTurn = maxToggle; }
		else if (smoothHarnessTurn < -maxToggle) { smoothHarnessTurn = -maxToggle; }

		// Capping totalDive directly keeps the pitch at or below 85 even when the canopy and
		// harness dives together exceed it.
		if (totalDive > maxDive) { totalDive = maxDive; }
		if (smoothHarnessDive > maxDive) { smoothHarnessDive = maxDive; }
		if (smoothDive < 0f) { smoothDive = 0f; }

		if (smoothHarnessTurn > maxToggle) { smoothHarnessTurn = maxToggle; }
		else if (smoothHarnessTurn < -maxToggle) { smoothHarnessTurn = -maxToggle; }

		// Swing beyond a full turn snaps to 0 instead of wrapping, for both the total and the
		// canopy swing.
		if (totalSwing > 360f) { totalSwing = 0f; }
		else if (totalSwing < -360f) { totalSwing = 0f; }

		if (smoothSwing > 360f) { smoothSwing = 0f; } // This was being real shitty
		else if (smoothSwing < -360f) { smoothSwing = 0f; }


		if (smoothRear > 2f) { smoothRear = 2f; }
		else if (smoothRear < -2f) { smoothRear = -2f; }

		//------------Prevent the canopy from becoming lethally fast, like a cunt
		if (canopyGravity < 0f) { canopyGravity = 0f; }
		else if (canopyGravity > 10f) { canopyGravity = 10f; }

		// The damped speed is floored at 15 before this frame's damping step.
		if (smoothCanopySpeed < 15f) { smoothCanopySpeed = 15f; }
		//------------Explosive opening injects a bit of "dive"
		surge = Mathf.SmoothDamp(surge, surgeAmount, ref surgeV, 1f);

		// On the ground, the speed target drops by 0.5 per call from its last value with no lower
		// bound. In the air, it is rebuilt from canopySpeed plus the harness speed.
		if (playerIsGrounded)
		{
			totalSpeed -= 0.5f;
			canopySpeedTimeSpeed = 200.00f;
		}
		else if (!playerIsGrounded)
		{
			totalSpeed = canopySpeed + smoothHarnessSpeed;
			canopySpeedTimeSpeed = 200f;
		}
		// At 60 frames per second, a damping time of 200 × deltaTime is about 3.3 seconds.
		smoothCanopySpeed = Mathf.SmoothDamp(smoothCanopySpeed, totalSpeed, ref canopySpeedV, canopySpeedTimeSpeed * Time.deltaTime);
		smoothGravity = Mathf.SmoothDamp(smoothGravity, canopyGravity, ref canopyGravityV, canopySpeedTimeGravity * Time.deltaTime);

		canopyForward = new Vector3(0, 0, smoothCanopySpeed);
		canopyForward = transform.TransformDirection(canopyForward);
		Vector3 canopyMovement = canopyForward + new Vector3(0, -smoothGravity, 0);

		transform.rotation = Quaternion.Euler(totalDive, smoothTurn, totalSwing);
		controller.Move(canopyMovement * Time.deltaTime);

		// The full-flight values switch at totalDive 70; at exactly 70 the previous pair stays.
		if (totalDive < 70f)
		{
			fullFlightDistance = 10f;
			fullFlightHeight = -6f;
		}
		else if (totalDive > 70f)
		{
			fullFlightDistance = 5f;
			fullFlightHeight = -12f;
		}
		// Flare height is -2 below 450 height above ground and -8 above it; at exactly 450 the
		// previous value stays.
		if (AltiScript.GetComponent<altiScript>().currentHeightAGL < 450f)
		{
			flareDistance = 6f;
			flareHeight = -2f;
		}
		else if (AltiScript.GetComponent<altiScript>().currentHeightAGL > 450f)
		{
			flareDistance = 6f;
			flareHeight = -8f;
		}

		frontsDistance = 5f;
		frontsHeight = -10f;

		rearsDistance = 10f;
		rearsHeight = -2f;

		toggleDistance = 5f;
		toggleHeight = -9f;
	}
	/// <summary>
	/// Sets a fast opening of speed 35 and gravity 10, with landing thresholds 10 and 20; heavyLand
	/// is -500 here against -1 in the other sets.
	/// </summary>
	public void openingCharacteristics1()
	{
		openingSpeed = 35f;
		openingGravity = 10f;

		slowLand = 10f;
		fastLand = 20f;
		heavyLand = -500f;
	}

	/// <summary>
	/// Sets the damped speed directly to 50 instead of a target, so persistants1 damps from 50
	/// toward canopySpeed plus the harness speed. The 30.1 gravity is clamped to 10 there.
	/// </summary>
	public void lineTwistsModerate1()
	{
		canopyGravity = 30.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, -4, ref smoothToggleV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 40, ref smoothDiveV, 2f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 40, ref smoothSwingV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;

		smoothCanopySpeed = 50;

	}
	/// <summary>
	/// A stronger twist: toggle heads for -6 (clamped to -5 by persistants1), dive for 70 and swing
	/// for 60.
	/// </summary>
	public void lineTwistsSevere1()
	{
		canopyGravity = 30.1f;

		smoothToggle = Mathf.SmoothDampAngle(smoothToggle, -6, ref smoothToggleV, 2f);
		smoothDive = Mathf.SmoothDampAngle(smoothDive, 70, ref smoothDiveV, 2f);
		smoothSwing = Mathf.SmoothDampAngle(smoothSwing, 60, ref smoothSwingV, 2f);
		smoothTurn = transform.rotation.eulerAngles.y + smoothToggle + smoothFront + smoothRear + smoothHarnessTurn;

		smoothCanopySpeed = 50;

	}
	//---------------mostly animation
	private void Update()
	{
		// Update runs every frame independently of the flight methods. It clamps each animation
		// target to [-1, 1], damps the smoothed values using each channel's time, and sends them
		// to the Animator, so a smoothed value zeroed by an anim helper restarts its blend from 0.
		currentCanopyRotY = transform.rotation.y;

		if (flareAnim > 1) { flareAnim = 1; }
		if (flareAnim < -1) { flareAnim = -1; }
		if (toggleAnim > 1) { toggleAnim = 1; }
		if (toggleAnim < -1) { toggleAnim = -1; }
		smoothFlareAnim = Mathf.SmoothDamp(smoothFlareAnim, flareAnim, ref smoothFlareAnimV, flareTime);
		smoothToggleAnim = Mathf.SmoothDamp(smoothToggleAnim, toggleAnim, ref smoothToggleAnimV, toggleTime);

		if (frontFlareAnim > 1) { frontFlareAnim = 1; }
		if (frontFlareAnim < -1) { frontFlareAnim = -1; }
		if (frontAnim > 1) { frontAnim = 1; }
		if (frontAnim < -1) { frontAnim = -1; }
		smoothFrontFlareAnim = Mathf.SmoothDamp(smoothFrontFlareAnim, frontFlareAnim, ref smoothFrontFlareAnimV, frontFlareTime);
		smoothFrontsAnim = Mathf.SmoothDamp(smoothFrontsAnim, frontAnim, ref smoothFrontsAnimV, frontTime);

		if (rearFlareAnim > 1) { rearFlareAnim = 1; }
		if (rearFlareAnim < -1) { rearFlareAnim = -1; }
		if (rearAnim > 1) { rearAnim = 1; }
		if (rearAnim < -1) { rearAnim = -1; }
		smoothRearFlareAnim = Mathf.SmoothDamp(smoothRearFlareAnim, rearFlareAnim, ref smoothRearFlareAnimV, rearFlareTime);
		smoothRearAnim = Mathf.SmoothDamp(smoothRearAnim, rearAnim, ref smoothRearAnimV, rearAnimTime);

		// These names must match float parameters in the Animator controller.
		anim.SetFloat("toggleFlare", smoothFlareAnim);
		anim.SetFloat("toggles", smoothToggleAnim);

		anim.SetFloat("frontFlare", smoothFrontFlareAnim);
		anim.SetFloat("fronts", smoothFrontsAnim);

		anim.SetFloat("rearFlare", smoothRearFlareAnim);
		anim.SetFloat("rears", smoothRearAnim);
	}

}
