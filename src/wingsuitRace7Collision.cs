/*
 * Adds one to the race's gate count whenever an object named WSCollisionCube enters this trigger,
 * whichever gate it is, and plays the end sound from the eleventh pass on.
 */
using UnityEngine;

public class wingsuitRace7Collision : MonoBehaviour {
    public GameObject wsRace7;

    void OnTriggerEnter(Collider collider) {
        if (collider.gameObject.name == "WSCollisionCube") {
            wsRace7.GetComponent<wingsuitRace7>().wsRace7GateCount++;
            // Checked after the increment, so the eleventh pass gets the end sound.
            if (wsRace7.GetComponent<wingsuitRace7>().wsRace7GateCount > 10) {
                wsRace7.GetComponent<wingsuitRace7>().playEndGateSound();
            }
            else {
                wsRace7.GetComponent<wingsuitRace7>().playGateSound();
            }
        }
    }
}
