/*
 * Any collider entering this trigger, whatever it is, puts the assigned player into the ragdoll
 * move state.
 */
using UnityEngine;

public class hazardCollisionScript : MonoBehaviour
{
    public GameObject player;

    private void OnTriggerEnter(Collider other)
    {
        player.GetComponent<playerScript>().SetRagdoll(false);
        player.GetComponent<playerScript>().moveState = playerScript.MoveState.ragdoll;
        Debug.Log("hit turbine");
    }
}
