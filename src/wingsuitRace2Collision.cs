/*
 * When an object named WSCollisionCube enters this trigger, raises wingsuitRace2's gate count and
 * plays the end sound once the count passes 7, or the gate sound before that.
 */
using UnityEngine;

public class wingsuitRace2Collision : MonoBehaviour
{
    public GameObject wsRace2;

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.name == "WSCollisionCube")
        {
            wsRace2.GetComponent<wingsuitRace2>().wsRace2GateCount++;
            
            if (wsRace2.GetComponent<wingsuitRace2>().wsRace2GateCount > 7)
            {
                wsRace2.GetComponent<wingsuitRace2>().playEndGateSound();
            }

            else
            {
                wsRace2.GetComponent<wingsuitRace2>().playGateSound();
            }
        }
    }
}
