/*
 * Counts race-4 gate passes: each trigger entry by an object named WSCollisionCube adds one to
 * wsRace4GateCount and plays a sound.
 */
using UnityEngine;

public class wingsuitRace4Collision : MonoBehaviour {

	public GameObject wsRace4;

	void OnTriggerEnter( Collider collider ) {

		if (collider.gameObject.name == "WSCollisionCube") {

			wsRace4.GetComponent<wingsuitRace4> ().wsRace4GateCount = wsRace4.GetComponent<wingsuitRace4> ().wsRace4GateCount + 1; 

			// Counts 1 to 9 get the gate clip, and 10 and above get the end clip.
			if (wsRace4.GetComponent<wingsuitRace4> ().wsRace4GateCount <= 9) {
					
				wsRace4.GetComponent<wingsuitRace4>().playGateSound();
			
			} else {

				wsRace4.GetComponent<wingsuitRace4>().playEndGateSound ();

			}


		}



	}


}
