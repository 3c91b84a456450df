/*
 * Runs a ten-gate wingsuit race driven by wsRace4GateCount, which the gate trigger script raises
 * and Update reads every frame. Start hides gates 2 to 10 and blanks the HUD. When the count
 * reaches 1, every gate appears, the timer starts and the six other race objects are deactivated.
 * While the count is above zero, the HUD shows the title, gate count and time unless the player is
 * in ragdoll or canopy state. At 10 the clock stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class wingsuitRace4 : MonoBehaviour {

	public GameObject gate1, gate2, gate3, gate4, gate5,
		gate6, gate7, gate8, gate9, gate10;
	public GameObject gateArrow2, gateArrow3, gateArrow4, gateArrow5, 
		gateArrow6, gateArrow7, gateArrow8, gateArrow9, gateArrow10;
	public GameObject player;

	/// <summary>
	/// Gates passed so far, and each trigger entry in wingsuitRace4Collision adds one. While it is
	/// zero, Update leaves the HUD blank.
	/// </summary>
	public int wsRace4GateCount;

	/// <summary>
	/// True from count 1 until count 10, and while true each frame adds Time.deltaTime to
	/// wsRaceTimer.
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

	/// <summary>
	/// These are the six other race objects, and all of them are deactivated once this race's count
	/// reaches 1.
	/// </summary>
	public GameObject wsRace1;
	public GameObject wsRace2;
	public GameObject wsRace3;
	public GameObject wsRace5;
	public GameObject wsRace6;
	public GameObject wsRace7;

	// Use this for initialization
	void Start () {

		// Before the race only the first gate shows, and the others appear when it is passed.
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
		gate10.SetActive (false);

		// Overrides any AudioSource assigned in the Inspector with this object's own, and both
		// sound methods play through it.
		soundManager = GetComponent<AudioSource> ();
		canPlaySound = true;

		wsRaceTimerText.text = "";
		wsGateCountText.text = "";
		wsRaceTitleText.text = "";
		secondsText.text = "";
	}

	/// <summary>
	/// PlayOneShot lets a new gate clip overlap one still playing instead of cutting it off.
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

		// Runs before the count checks, so the frame in which the count reaches 1 adds no time,
		// while the frame reaching 10 still adds its deltaTime. F2 rounds to two decimals, e.g.
		// 12.3456 shows as 12.35.
		if (wsRaceTimerActive) {

			wsRaceTimer = wsRaceTimer + Time.deltaTime;
			wsRaceTimerText.text = wsRaceTimer.ToString("F2");
		}

		if (wsRace4GateCount > 0) {

			// In ragdoll or canopy state the HUD is blanked each frame, while the timer above
			// keeps counting.
			if (player.GetComponent<playerScript> ().moveState == playerScript.MoveState.ragdoll ||
				player.GetComponent<playerScript> ().moveState == playerScript.MoveState.canopy) {

				wsRaceTimerText.text = "";
				wsGateCountText.text = "";
				wsRaceTitleText.text = "";
				secondsText.text = "";
			
			} else {

				// Rewriting the time here keeps it shown after the clock stops.
				wsGateCountText.text = "Gate:  " + wsRace4GateCount.ToString () + "/10";
				wsRaceTitleText.text = "Pinch Weasel";
				secondsText.text = "seconds";
				wsRaceTimerText.text = wsRaceTimer.ToString ("F2");

			}
		}


		// Repeats each frame while the count stays 1. Each count k from 1 to 9 shows only arrow
		// k+1, e.g. count 4 shows gateArrow5. Counts above 10 match no branch and leave the
		// finished state as it is.
		if (wsRace4GateCount == 1) {

			gate1.SetActive (true);
			gate2.SetActive (true);
			gate3.SetActive (true);
			gate4.SetActive (true);
			gate5.SetActive (true);
			gate6.SetActive (true);
			gate7.SetActive (true);
			gate8.SetActive (true);
			gate9.SetActive (true);
			gate10.SetActive (true);

			wsRaceTimerActive = true;

			// Disable Other Flight Suit Levels

			wsRace1.SetActive(false);
			wsRace2.SetActive(false);
			wsRace3.SetActive(false);
			wsRace5.SetActive(false);
			wsRace6.SetActive(false);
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
			gateArrow10.SetActive (false);


		} else if (wsRace4GateCount == 2) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (true);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);
			gateArrow10.SetActive (false);

		} else if (wsRace4GateCount == 3) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (true);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);
			gateArrow10.SetActive (false);

		} else if (wsRace4GateCount == 4) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (true);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);
			gateArrow10.SetActive (false);

		} else if (wsRace4GateCount == 5) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (true);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);
			gateArrow10.SetActive (false);

		} else if (wsRace4GateCount == 6) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (true);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);
			gateArrow10.SetActive (false);

		} else if (wsRace4GateCount == 7) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (true);
			gateArrow9.SetActive (false);
			gateArrow10.SetActive (false);

		} else if (wsRace4GateCount == 8) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (true);
			gateArrow10.SetActive (false);

		} else if (wsRace4GateCount == 9) {

			gateArrow2.SetActive (false);
			gateArrow3.SetActive (false);
			gateArrow4.SetActive (false);
			gateArrow5.SetActive (false);
			gateArrow6.SetActive (false);
			gateArrow7.SetActive (false);
			gateArrow8.SetActive (false);
			gateArrow9.SetActive (false);
			gateArrow10.SetActive (true);

		} else if (wsRace4GateCount == 10) {

			// At count 10 the timer stops and keeps its last value, and every text turns green.
			// The last arrow is hidden, as no gate is left.
			wsRaceTimerActive = false;
			gateArrow10.SetActive (false);
			wsRaceTimerText.color = Color.green;
			wsGateCountText.color = Color.green;
			wsRaceTitleText.color = Color.green;
			secondsText.color = Color.green;
		
		}

	}
}
