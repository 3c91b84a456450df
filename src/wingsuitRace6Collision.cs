/*
 * Counts race-6 gate passes: an entry by the object named WSCollisionCube adds one to
 * wsRace6GateCount and plays a clip.
 */
using UnityEngine;

public class wingsuitRace6Collision : MonoBehaviour {

	public GameObject wsRace6;

	void OnTriggerEnter( Collider collider ) {

		if (collider.gameObject.name == "WSCollisionCube") {

			wsRace6.GetComponent<wingsuitRace6> ().wsRace6GateCount = wsRace6.GetComponent<wingsuitRace6> ().wsRace6GateCount + 1; 

			// Entries 1 to 8 get the gate clip, and the ninth and any later entry get the end
			// clip.
			if (wsRace6.GetComponent<wingsuitRace6> ().wsRace6GateCount <= 8) {

				wsRace6.GetComponent<wingsuitRace6> ().playGateSound ();
			
			} else {

				wsRace6.GetComponent<wingsuitRace6> ().playEndGateSound ();

			}


		}



	}


}
