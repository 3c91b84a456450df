/*
 * Adds one to wingsuitRace3's gate count whenever an object named WSCollisionCube enters this
 * trigger; from the seventh hit on it plays the end sound, before that the gate sound.
 */
using UnityEngine;

public class wingsuitRace3Collision : MonoBehaviour
{
    public GameObject wsRace3;
    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.name == "WSCollisionCube")
        {
            wsRace3.GetComponent<wingsuitRace3>().wsRace3GateCount++;

            if (wsRace3.GetComponent<wingsuitRace3>().wsRace3GateCount > 6)
            {
                wsRace3.GetComponent<wingsuitRace3>().playEndGateSound();
            }

            else
            {
                wsRace3.GetComponent<wingsuitRace3>().playGateSound();
            }
        }
    }
}
