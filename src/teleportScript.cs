/*
 * Moves the player to a fixed pose when the object this script is on enters a trigger whose
 * GameObject is named teleporter1 to teleporter16. Only a walking player is moved: setPosition
 * pauses movement, places the player, then schedules unPause half a second later, so triggers
 * touched during that time are ignored.
 */
using UnityEngine;

public class teleportScript : MonoBehaviour
{
    /// <summary>
    /// Must carry a playerScript component; every method here reads or writes its moveState.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Target pose, written by OnTriggerEnter just before setPosition reads it.
    /// </summary>
    Vector3 playerPosition;
    Quaternion playerRotation;

    void buff()
    {

    }

    /// <summary>
    /// Called through Invoke by its name, so renaming it breaks the delayed unpause without a
    /// compile error; it sets walk whatever the state is at that moment.
    /// </summary>
    void unPause()
    {
        player.GetComponent<playerScript>().moveState = playerScript.MoveState.walk;
    }

    void setPosition()
    {
        // Pausing first makes OnTriggerEnter ignore triggers the player passes through while being
        // moved.
        player.GetComponent<playerScript>().moveState = playerScript.MoveState.paused;
        player.transform.SetPositionAndRotation(playerPosition, playerRotation);
        // Invoke counts scaled game time, so with a time scale of 0 the player stays paused until
        // time runs again.
        Invoke("unPause", 0.5f);
    }

    void OnTriggerEnter(Collider collider)
    {
        // The check is for walk itself, so any move state other than walk also blocks a teleport.
        if (player.GetComponent<playerScript>().moveState == playerScript.MoveState.walk)
        {
            // A collider has one name, so at most one branch below runs per trigger; a name not
            // listed does nothing.
            if (collider.gameObject.name == "teleporter1")
            {
                buff();
                // Each rotation is a yaw only; here the player is turned to face 90 degrees about
                // the vertical axis.
                playerPosition = new Vector3(1985.12f, 95.52f, 6255.589f);
                playerRotation = Quaternion.Euler(0, 90, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter2")
            {
                buff();
                playerPosition = new Vector3(1903.639f, 76.98f, 6222.396f);
                playerRotation = Quaternion.Euler(0, 90, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter3")
            {
                buff();
                playerPosition = new Vector3(2091.69f, 76.66f, 6189.453f);
                playerRotation = Quaternion.Euler(0, -90, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter4")
            {
                buff();
                playerPosition = new Vector3(2288.11f, 76.69f, 6249.06f);
                playerRotation = Quaternion.Euler(0, -90, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter5")
            {
                buff();
                playerPosition = new Vector3(2251.3f, 37.53f, 6429.672f);
                playerRotation = Quaternion.Euler(0, 180, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter6")
            {
                buff();
                playerPosition = new Vector3(2293.04f, 76.72f, 6502.993f);
                playerRotation = Quaternion.Euler(0, -90, 0);
                setPosition();
            }

            if (collider.gameObject.name == "teleporter7")
            {
                buff();
                playerPosition = new Vector3(2108.555f, 76.68f, 6741.329f);
                playerRotation = Quaternion.Euler(0, 180, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter8")
            {
                buff();
                playerPosition = new Vector3(1484.71f, 147.53f, 5859.15f);
                playerRotation = Quaternion.Euler(0, -30, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter9")
            {
                buff();
                playerPosition = new Vector3(3527.109f, 757.58f, 7658.509f);
                playerRotation = Quaternion.Euler(0, -75, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter10")
            {
                buff();
                playerPosition = new Vector3(3614.531f, 675.47f, 7880.413f);
                playerRotation = Quaternion.Euler(0, -125, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter11")
            {
                buff();
                playerPosition = new Vector3(3380.919f, 876.41f, 8150.454f);
                playerRotation = Quaternion.Euler(0, 0, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter12")
            {
                buff();
                playerPosition = new Vector3(3516.69f, 940.15f, 8601.51f);
                playerRotation = Quaternion.Euler(0, -135, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter13")
            {
                buff();
                playerPosition = new Vector3(3579.095f, 827.2f, 8342.89f);
                playerRotation = Quaternion.Euler(0, -135, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter14")
            {
                buff();
                playerPosition = new Vector3(4065.158f, 424.531f, 7555.425f);
                playerRotation = Quaternion.Euler(0, -135, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter15")
            {
                buff();
                // teleporter15 and teleporter16 share x, z and heading and differ only in height,
                // 4265.719 against 1629.282.
                playerPosition = new Vector3(995.2294f, 4265.719f, 5583.418f);
                playerRotation = Quaternion.Euler(0, -90, 0);
                setPosition();
            }
            if (collider.gameObject.name == "teleporter16")
            {
                buff();
                // Same pose as the default of slot 12 in setupConfigManager.
                playerPosition = new Vector3(995.2294f, 1629.282f, 5583.418f);
                playerRotation = Quaternion.Euler(0, -90, 0);
                setPosition();
            }
        }
    }
}
