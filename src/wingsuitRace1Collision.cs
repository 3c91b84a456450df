/*
 * Raises the race's gate count when an object named WSCollisionCube enters this trigger, playing
 * the end sound on the fifth or later hit and the gate sound otherwise.
 */
using UnityEngine;

public class wingsuitRace1Collision : MonoBehaviour
{
    public GameObject wsRace1;
    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.name == "WSCollisionCube")
        {
            wsRace1.GetComponent<wingsuitRace1>().wsRace1GateCount++;

            if (wsRace1.GetComponent<wingsuitRace1>().wsRace1GateCount > 4)
            {
                wsRace1.GetComponent<wingsuitRace1>().playEndGateSound();
            }

            else
            {
                wsRace1.GetComponent<wingsuitRace1>().playGateSound();
            }
        }
    }
}
