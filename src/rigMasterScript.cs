 /*
  * Sets rigStatus every frame: before the player has jumped it is picked from the shared
  * pcConfiguration, and after a jump it is copied from the playerRendererScript on the renderer
  * object.
  */
 using UnityEngine;
 
 public class rigMasterScript : MonoBehaviour
 {
     
     public GameObject playerScript;
     public GameObject rendererScript;
     public bool hasJumped;
     public int rigStatus;

     void Update()
     {
        // The flag is read fresh each frame from the playerScript on the player object.
        hasJumped = playerScript.GetComponent<playerScript>().isJumpingForRig;
        if (hasJumped==false)
        {
        // Configurations 0 and 1 give 0, 2, 3 and 6 give 1, 4 and 5 give 2; any other value leaves
        // rigStatus as it was.
        if (setupConfigManager.instance.pcConfiguration == 0)
        {
            rigStatus = 0;
        }
        if (setupConfigManager.instance.pcConfiguration == 1)
        {
            rigStatus = 0;
        }
        if (setupConfigManager.instance.pcConfiguration == 2)
        {
            rigStatus = 1;
        }
        if (setupConfigManager.instance.pcConfiguration == 3)
        {
            rigStatus = 1;
        }
        if (setupConfigManager.instance.pcConfiguration == 4)
        {
            rigStatus = 2;
        }
        if (setupConfigManager.instance.pcConfiguration == 5)
        {
            rigStatus = 2;
        }
        if (setupConfigManager.instance.pcConfiguration == 6)
        {
            rigStatus = 1;
        }
        }
        else
        {
        // After a jump the renderer's value replaces the one chosen from the configuration.
        rigStatus = rendererScript.GetComponent<playerRendererScript>().rigStatus;
        }
     }
}
