/*
 * Any trigger entry marks the player's canopyColliderHandler as colliding.
 */
using UnityEngine;

public class canopyCollisionScript : MonoBehaviour
{
    public GameObject player;

    private void OnTriggerEnter(Collider other)
    {
        player.GetComponent<canopyColliderHandler>().canopyIsColliding = true;
    }
}
