/*
 * Casts a ray straight down from the detector cube every frame and turns the hit distance into two
 * flags, falling beyond 5 units and ski falling beyond 25, so any ski fall is also a fall.
 */
using UnityEngine;

public class groundDetectorScript : MonoBehaviour
{
    public GameObject groundDetectorCube;

    RaycastHit hit;
    Ray checkForFalling;
    public bool isFalling;
    public bool isSkiFalling;
    public float distance;

    // Start is called before the first frame update
    void Start()
    {
        isFalling = false;
    }

    // Update is called once per frame
    void Update()
    {
        checkForFalling = new Ray(groundDetectorCube.transform.position, -Vector3.up);
        // The ray has no length limit; when it hits nothing, distance and both flags keep their
        // last values.
        if (Physics.Raycast(checkForFalling, out hit))
        {
            distance = hit.distance;
            if(distance > 5)
            {
                isFalling = true;
            }
            else
            {
                isFalling = false;
            }

            if (distance > 25)
            {
                isSkiFalling = true;
            }
            else
            {
                isSkiFalling = false;
            }
        }
    }
}
