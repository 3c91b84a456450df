/*
 * Runs a seven-gate wingsuit race from wsRace5GateCount, which the gate trigger script raises and
 * Update checks every frame. Start shows only gate 1 and blanks the HUD. Count 1 reveals all
 * gates, starts the timer and deactivates the six other races. Counts 1 to 6 each show only the
 * next gate's arrow, and count 7 freezes the time. The HUD is hidden while the player is in
 * ragdoll or canopy state.
 */
using UnityEngine;
using UnityEngine.UI;

public class wingsuitRace5 : MonoBehaviour {
	
	public GameObject gate1, gate2, gate3, gate4, gate5,
	gate6, gate7;
	public GameObject gateArrow2, gateArrow3, gateArrow4, gateArrow5, 
	gateArrow6, gateArrow7;
	public GameObject player;

	/// <summary>
	/// wingsuitRace5Collision adds one per trigger entry, and while this is zero the HUD stays
	/// blank.
	/// </summary>
	public int wsRace5GateCount;

	private bool wsRaceTimerActive;
	public float wsRaceTimer;

	public Text wsRaceTimerText;
	public Text wsGateCountText;
	public Text secondsText;
	public Text wsRaceTitleText;

	public AudioSource soundManager;
	public AudioClip gate;
	public AudioClip endGate;
	bool canPlaySound;

	public GameObject wsRace1;
	public GameObject wsRace2;
	public GameObject wsRace3;
	public GameObject wsRace4;
	public GameObject wsRace6;
	public GameObject wsRace7;

	// Use this for initialization
	void Start () {

		gate1.SetActive (true);
		gate2.SetActive (false);
		gate2.SetActive (false);
		gate3.SetActive (false);
		gate4.SetActive (false);
		gate5.SetActive (false);
		gate6.SetActive (false);
		gate7.SetActive (false);

		// Both sound methods play through this object's AudioSource, which replaces any Inspector
		// value.
		soundManager = GetComponent<AudioSource> ();
		canPlaySound = true;

		wsRaceTimerText.text = "";
		wsGateCountText.text = "";
		wsRaceTitleText.text = "";
		secondsText.text = "";
	}

	public void playGateSound(){
		if (canPlaySound) {
			soundManager.PlayOneShot (gate, 1);
		}
	}

	public void playEndGateSound(){
		if (canPlaySound) {
			soundManager.PlayOneShot (endGate, 1);
		}
	}

	// Update is called once per frame
	void Update () {

		// Checked before the count branches, so time accrues from the frame after count 1 through
		// the frame in which count 7 is reached.
		if (wsRaceTimerActive) {

			wsRaceTimer = wsRaceTimer + Time.deltaTime;
			wsRaceTimerText.text = wsRaceTimer.ToString("F2");
		}

		if (wsRace5GateCount > 0) {

			// The blanking repeats every frame in these states, and the timer keeps counting
			// underneath.
			if (player.GetComponent<playerScript> ().moveState == playerScript.MoveState.ragdoll ||
				player.GetComponent<playerScript> ().moveState == playerScript.MoveState.canopy) {

				wsRaceTimerText.text = "";
				wsGateCountText.text = "";
				wsRaceTitleText.text = "";
				secondsText.text = "";
			
			} else {

				// Shows e.g. "Gate:  3/7". Rewriting the time here keeps it visible once the clock
				// stops.
				wsGateCountText.text = "Gate:  " + wsRace5GateCount.ToString () + "/7";
				wsRaceTitleText.text = "Roadrunner";
				secondsText.text = "seconds";
				wsRaceTimerText.text = wsRaceTimer.ToString ("F2");

			}
		}


		// Held every frame while the count is 1. Count k shows only arrow k+1, e.g. count 2 shows
		// gateArrow3.
		if (wsRace5GateCount == 1) {
			
			gate1.SetActive (true);
			gate2.SetActive (true);
			gate3.SetActive (true);
			gate4.SetActive (true);
			gate5.SetActive (true);
			gate6.SetActive (true);
			gate7.SetActive (true);

			wsRaceTimerActive = true;

			// Disable Other Flight Suit Levels

			wsRace1.SetActive(false);
			wsRace2.SetActive(false);
			wsRace3.SetActive(false);
			wsRace4.SetActive(false);
			wsRace6.SetActive(false);
			wsRace7.SetActive(false);

			// Race Event Code

			gateArrow2.SetActive (true);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);


		} else if (wsRace5GateCount == 2) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (true);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);

		} else if (wsRace5GateCount == 3) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (true);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);

		} else if (wsRace5GateCount == 4) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (true);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);

		} else if (wsRace5GateCount == 5) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (true);
			gateArrow7.SetActive (false);

		} else if (wsRace5GateCount == 6) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (true);

		} else if (wsRace5GateCount == 7) {

			// At the finish the timer stops, the last arrow is hidden and all four texts turn
			// green. Counts above 7 match no branch, so this state stays.
			wsRaceTimerActive = false;
			gateArrow7.SetActive (false);
			wsRaceTimerText.color = Color.green;
			wsGateCountText.color = Color.green;
			wsRaceTitleText.color = Color.green;
			secondsText.color = Color.green;

		}

	}
}
