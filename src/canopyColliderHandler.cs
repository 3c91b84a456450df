/*
 * While the player is in the canopy state, it turns on one of two canopy bone objects according to
 * canopyType and passes a collision flag to the player. In every other state it turns both objects
 * off each frame.
 */
using UnityEngine;

public class canopyColliderHandler : MonoBehaviour
{
    public GameObject player;
    public GameObject baseBoneMain;
    public GameObject skyBoneMain;
    public bool canopyIsColliding;
    public void disableCanopyBones()
    {
        baseBoneMain.SetActive(false);
        skyBoneMain.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (player.GetComponent<playerScript>().moveState == playerScript.MoveState.canopy)
        {
            // A canopyType other than 0 or 1 leaves both bone objects as they were.
            if(setupConfigManager.instance.canopyType == 0)
            {
                baseBoneMain.SetActive(true);
                skyBoneMain.SetActive(false);
            }

            else if (setupConfigManager.instance.canopyType == 1)
            {
                baseBoneMain.SetActive(false);
                skyBoneMain.SetActive(true);
            }

            // Only a true value is copied over, and neither flag is cleared in this class.
            if (canopyIsColliding == true)
            {
                player.GetComponent<playerScript>().hasCanopyCollision = true;
            }
        }

        else
        {
            baseBoneMain.SetActive(false);
            skyBoneMain.SetActive(false);
        }
    }
}
