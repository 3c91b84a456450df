/*
 * Counts race-5 gate passes: an entry by the object named WSCollisionCube adds one to
 * wsRace5GateCount and plays a clip.
 */
using UnityEngine;

public class wingsuitRace5Collision : MonoBehaviour {

	public GameObject wsRace5;

	void OnTriggerEnter( Collider collider ) {

		if (collider.gameObject.name == "WSCollisionCube") {

			wsRace5.GetComponent<wingsuitRace5> ().wsRace5GateCount = wsRace5.GetComponent<wingsuitRace5> ().wsRace5GateCount + 1; 

			// Gates 1 to 6 get the gate clip, and the seventh and any later entry get the end
			// clip.
			if (wsRace5.GetComponent<wingsuitRace5> ().wsRace5GateCount <= 6) {

				wsRace5.GetComponent<wingsuitRace5> ().playGateSound ();
			
			} else {

				wsRace5.GetComponent<wingsuitRace5> ().playEndGateSound ();

			}


		}



	}


}
