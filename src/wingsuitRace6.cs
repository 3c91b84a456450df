/*
 * Runs a nine-gate wingsuit race whose progress is wsRace6GateCount, which the gate trigger script
 * raises and Update reads each frame. Start leaves only gate 1 visible and the HUD empty. At count
 * 1 all gates appear, the timer starts and the six other race objects are deactivated. Each count
 * up to 8 then shows the arrow for the next gate. The HUD shows the title, gate count and time
 * while the count is above zero, except in ragdoll or canopy state.
 */
using UnityEngine;
using UnityEngine.UI;

public class wingsuitRace6 : MonoBehaviour {
	
	public GameObject gate1, gate2, gate3, gate4, gate5,
	gate6, gate7, gate8, gate9;
	public GameObject gateArrow2, gateArrow3, gateArrow4, gateArrow5, 
	gateArrow6, gateArrow7, gateArrow8, gateArrow9;
	public GameObject player;

	/// <summary>
	/// wingsuitRace6Collision adds one per entry, and while this is zero the HUD stays blank.
	/// </summary>
	public int wsRace6GateCount;

	/// <summary>
	/// True from count 1 to count 9, and each frame it adds Time.deltaTime to wsRaceTimer.
	/// </summary>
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
	public GameObject wsRace5;
	public GameObject wsRace7;

	// Use this for initialization
	void Start () {

		// Only the first gate shows before the race, and passing it reveals the rest.
		gate1.SetActive (true);
		gate2.SetActive (false);
		gate2.SetActive (false);
		gate3.SetActive (false);
		gate4.SetActive (false);
		gate5.SetActive (false);
		gate6.SetActive (false);
		gate7.SetActive (false);
		gate8.SetActive (false);
		gate9.SetActive (false);

		// This object's AudioSource replaces any set in the Inspector and plays both clips.
		soundManager = GetComponent<AudioSource> ();
		canPlaySound = true;

		wsRaceTimerText.text = "";
		wsGateCountText.text = "";
		wsRaceTitleText.text = "";
		secondsText.text = "";
	}

	/// <summary>
	/// PlayOneShot lets overlapping gate clips play together.
	/// </summary>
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

		// Runs before the count branches, so the frame in which the count becomes 1 adds no time,
		// while the frame reaching 9 still adds its deltaTime. F2 gives two decimals, e.g. 45.678
		// shows as 45.68.
		if (wsRaceTimerActive) {

			wsRaceTimer = wsRaceTimer + Time.deltaTime;
			wsRaceTimerText.text = wsRaceTimer.ToString("F2");
		}

		if (wsRace6GateCount > 0) {

			// Ragdoll or canopy state blanks all four texts each frame, while the timer keeps
			// running.
			if (player.GetComponent<playerScript> ().moveState == playerScript.MoveState.ragdoll ||
				player.GetComponent<playerScript> ().moveState == playerScript.MoveState.canopy) {

				wsRaceTimerText.text = "";
				wsGateCountText.text = "";
				wsRaceTitleText.text = "";
				secondsText.text = "";
			
			} else {

				// Shows e.g. "Gate:  5/9". Writing the time here keeps it shown after the stop.
				wsGateCountText.text = "Gate:  " + wsRace6GateCount.ToString () + "/9";
				wsRaceTitleText.text = "Certain Death";
				secondsText.text = "seconds";
				wsRaceTimerText.text = wsRaceTimer.ToString ("F2");

			}
		}


		// Held every frame while the count is 1. Count k from 1 to 8 shows only arrow k+1, e.g.
		// count 8 shows gateArrow9. Counts above 9 match no branch and leave the finished state.
		if (wsRace6GateCount == 1) {
			
			gate1.SetActive (true);
			gate2.SetActive (true);
			gate3.SetActive (true);
			gate4.SetActive (true);
			gate5.SetActive (true);
			gate6.SetActive (true);
			gate7.SetActive (true);
			gate8.SetActive (true);
			gate9.SetActive (true);

			wsRaceTimerActive = true;

			// Disable Other Flight Suit Levels

			wsRace1.SetActive(false);
			wsRace2.SetActive(false);
			wsRace3.SetActive(false);
			wsRace4.SetActive(false);
			wsRace5.SetActive(false);
			wsRace7.SetActive(false);

			// Race Event Code

			gateArrow2.SetActive (true);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);


		} else if (wsRace6GateCount == 2) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (true);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);

		} else if (wsRace6GateCount == 3) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (true);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);

		} else if (wsRace6GateCount == 4) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (true);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);

		} else if (wsRace6GateCount == 5) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (true);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);

		} else if (wsRace6GateCount == 6) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (true);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);

		} else if (wsRace6GateCount == 7) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (true);
			gateArrow9.SetActive (false);

		} else if (wsRace6GateCount == 8) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (true);

		} else if (wsRace6GateCount == 9) {

			// Finish at 9: the time freezes, the text turns green, and the last arrow is hidden,
			// as no gate is left.
			wsRaceTimerActive = false;
			gateArrow9.SetActive (false);
			wsRaceTimerText.color = Color.green;
			wsGateCountText.color = Color.green;
			wsRaceTitleText.color = Color.green;
			secondsText.color = Color.green;

		}

	}
}
