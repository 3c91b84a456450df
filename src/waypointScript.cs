/*
 * Runs the waypoint menu that saves and restores the player's pose in the twelve numbered slots of
 * the shared setupConfigManager. Three panels are switched by hand: saveLocationBtn shows the save
 * list, a setLocationN button stores the player's current pose in slot N, remembers N in exitNum
 * and opens the naming panel, and nameExit writes the typed text as slot N's name and returns to
 * the load list. A goToLocationN button moves the player to slot N, asks playerConfig to close the
 * menu, and lets the player walk again half a second later. Update copies all twelve names onto
 * both button lists every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class waypointScript : MonoBehaviour
{
    /// <summary>
    /// Must carry a playerScript component; playerCanMove sets its move state.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// The three panels; saveLocationBtn, setLocationN and nameExit each leave exactly one of them
    /// active.
    /// </summary>
    public GameObject loadLocation;
    public GameObject saveLocation;
    public GameObject nameLocation;
    /// <summary>
    /// Must carry a playerConfig component, used by goToLocationN to close the menu.
    /// </summary>
    public GameObject playerConfigScript;
    public Vector3 playerPosition;
    public Quaternion playerRotation;
    /// <summary>
    /// Slot picked by the last setLocationN call, 1 to 12, so nameExit knows which name to replace;
    /// it starts at 0, for which nameExit changes no name.
    /// </summary>
    public int exitNum;
    //buttons
    public Text L1Text;
    /// <summary>
    /// LnText labels slot n on the load list; Update refreshes it from locationn each frame.
    /// </summary>
    public Text L2Text;
    public Text L3Text;
    public Text L4Text;
    public Text L5Text;
    public Text L6Text;
    public Text L7Text;
    public Text L8Text;
    public Text L9Text;
    public Text L10Text;
    public Text L11Text;
    public Text L12Text;
    /// <summary>
    /// LnTextSave labels the same slot n on the save list, so the two lists always show matching
    /// names.
    /// </summary>
    public Text L1TextSave;
    public Text L2TextSave;
    public Text L3TextSave;
    public Text L4TextSave;
    public Text L5TextSave;
    public Text L6TextSave;
    public Text L7TextSave;
    public Text L8TextSave;
    public Text L9TextSave;
    public Text L10TextSave;
    public Text L11TextSave;
    public Text L12TextSave;
    /// <summary>
    /// Text of the naming field, read by nameExit as the new name for slot exitNum.
    /// </summary>
    public Text inputText;


    /// <summary>
    /// Invoked by name half a second after each goToLocationN, so renaming it breaks that call
    /// without a compile error.
    /// </summary>
    public void playerCanMove()
    {
        player.GetComponent<playerScript>().moveState = playerScript.MoveState.walk;
    }

    /// <summary>
    /// Starts a save by showing only the save list, whose labels are the LnTextSave fields.
    /// </summary>
    public void saveLocationBtn(string saveLocationBtn)
    {
        loadLocation.SetActive(false);
        saveLocation.SetActive(true);
        nameLocation.SetActive(false);
    }

    /// <summary>
    /// The pose is stored at once, before any name is typed, so if nameExit is never called the
    /// slot keeps its old name with the new pose.
    /// </summary>
    public void setLocation1 (string setWayPoint1)
    {
        // transform.position and rotation are in world space, the same space
        // SetPositionAndRotation uses in goToLocationN.
        setupConfigManager.instance.position1 = player.transform.position;
        setupConfigManager.instance.rotation1 = player.transform.rotation;
        // Remembered so the following nameExit names this slot.
        exitNum = 1;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }
    /// <summary>
    /// setLocation2 to setLocation12 repeat setLocation1, each differing only in its slot fields
    /// and the value given to exitNum.
    /// </summary>
    public void setLocation2 (string setWayPoint2)
    {
        setupConfigManager.instance.position2 = player.transform.position;
        setupConfigManager.instance.rotation2 = player.transform.rotation;
        exitNum = 2;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }
    public void setLocation3(string setWayPoint3)
    {
        setupConfigManager.instance.position3 = player.transform.position;
        setupConfigManager.instance.rotation3 = player.transform.rotation;
        exitNum = 3;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }
    public void setLocation4(string setWayPoint4)
    {
        setupConfigManager.instance.position4 = player.transform.position;
        setupConfigManager.instance.rotation4 = player.transform.rotation;
        exitNum = 4;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }
    public void setLocation5(string setWayPoint5)
    {
        setupConfigManager.instance.position5 = player.transform.position;
        setupConfigManager.instance.rotation5 = player.transform.rotation;
        exitNum = 5;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }
    public void setLocation6 (string setWayPoint6)
    {
        setupConfigManager.instance.position6 = player.transform.position;
        setupConfigManager.instance.rotation6 = player.transform.rotation;
        exitNum = 6;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }
    public void setLocation7(string setWayPoint7)
    {
        setupConfigManager.instance.position7 = player.transform.position;
        setupConfigManager.instance.rotation7 = player.transform.rotation;
        exitNum = 7;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }
    public void setLocation8(string setWayPoint8)
    {
        setupConfigManager.instance.position8 = player.transform.position;
        setupConfigManager.instance.rotation8 = player.transform.rotation;
        exitNum = 8;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }
    public void setLocation9(string setWayPoint9)
    {
        setupConfigManager.instance.position9 = player.transform.position;
        setupConfigManager.instance.rotation9 = player.transform.rotation;
        exitNum = 9;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }
    public void setLocation10 (string setWayPoint10)
    {
        setupConfigManager.instance.position10 = player.transform.position;
        setupConfigManager.instance.rotation10 = player.transform.rotation;
        exitNum = 10;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }
    public void setLocation11(string setWayPoint11)
    {
        setupConfigManager.instance.position11 = player.transform.position;
        setupConfigManager.instance.rotation11 = player.transform.rotation;
        exitNum = 11;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }
    public void setLocation12(string setWayPoint12)
    {
        setupConfigManager.instance.position12 = player.transform.position;
        setupConfigManager.instance.rotation12 = player.transform.rotation;
        exitNum = 12;
        loadLocation.SetActive(false);
        saveLocation.SetActive(false);
        nameLocation.SetActive(true);
    }

    /// <summary>
    /// Moves the player straight to slot 1's pose; before any save in this session it is the
    /// default set in setupConfigManager.Start.
    /// </summary>
    public void goToLocation1(string goToLocation1)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position1, setupConfigManager.instance.rotation1);
        // Closing happens at once, while walking is set again only by the delayed playerCanMove
        // below.
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        // The half-second delay matches the pause used in teleportScript.setPosition.
        Invoke("playerCanMove", 0.5f);
    }
    /// <summary>
    /// goToLocation2 to goToLocation12 repeat goToLocation1 for their own slot.
    /// </summary>
    public void goToLocation2(string goToLocation2)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position2, setupConfigManager.instance.rotation2);
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        Invoke("playerCanMove", 0.5f);
    }
    public void goToLocation3(string goToLocation3)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position3, setupConfigManager.instance.rotation3);
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        Invoke("playerCanMove", 0.5f);
    }
    public void goToLocation4(string goToLocation4)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position4, setupConfigManager.instance.rotation4);
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        Invoke("playerCanMove", 0.5f);
    }
    public void goToLocation5(string goToLocation5)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position5, setupConfigManager.instance.rotation5);
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        Invoke("playerCanMove", 0.5f);
    }
    public void goToLocation6(string goToLocation6)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position6, setupConfigManager.instance.rotation6);
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        Invoke("playerCanMove", 0.5f);
    }
    public void goToLocation7(string goToLocation7)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position7, setupConfigManager.instance.rotation7);
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        Invoke("playerCanMove", 0.5f);
    }
    public void goToLocation8(string goToLocation8)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position8, setupConfigManager.instance.rotation8);
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        Invoke("playerCanMove", 0.5f);
    }
    public void goToLocation9(string goToLocation9)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position9, setupConfigManager.instance.rotation9);
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        Invoke("playerCanMove", 0.5f);
    }
    public void goToLocation10(string goToLocation10)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position10, setupConfigManager.instance.rotation10);
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        Invoke("playerCanMove", 0.5f);
    }
    public void goToLocation11(string goToLocation11)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position11, setupConfigManager.instance.rotation11);
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        Invoke("playerCanMove", 0.5f);
    }
    public void goToLocation12(string goToLocation12)
    {
        player.transform.SetPositionAndRotation(setupConfigManager.instance.position12, setupConfigManager.instance.rotation12);
        playerConfigScript.GetComponent<playerConfig>().closeWaypointNoWalk();
        Invoke("playerCanMove", 0.5f);
    }

    /// <summary>
    /// Finishes a save: returns to the load list and stores inputText's text as the name of slot
    /// exitNum. Example: after setLocation4, exitNum is 4, so only location4 changes.
    /// </summary>
    public void nameExit(string nameExit)
    {
        saveLocation.SetActive(false);
        loadLocation.SetActive(true);
        nameLocation.SetActive(false);

        // exitNum is not cleared, so calling nameExit again renames the same slot, and a value
        // outside 1 to 12 renames none.
        if (exitNum ==1)
        {
            setupConfigManager.instance.location1 = inputText.text;
        }
        if (exitNum == 2)
        {
            setupConfigManager.instance.location2 = inputText.text;
        }
        if (exitNum == 3)
        {
            setupConfigManager.instance.location3 = inputText.text;
        }
        if (exitNum == 4)
        {
            setupConfigManager.instance.location4 = inputText.text;
        }
        if (exitNum == 5)
        {
            setupConfigManager.instance.location5 = inputText.text;
        }
        if (exitNum == 6)
        {
            setupConfigManager.instance.location6 = inputText.text;
        }
        if (exitNum == 7)
        {
            setupConfigManager.instance.location7 = inputText.text;
        }
        if (exitNum == 8)
        {
            setupConfigManager.instance.location8 = inputText.text;
        }
        if (exitNum == 9)
        {
            setupConfigManager.instance.location9 = inputText.text;
        }
        if (exitNum == 10)
        {
            setupConfigManager.instance.location10 = inputText.text;
        }
        if (exitNum == 11)
        {
            setupConfigManager.instance.location11 = inputText.text;
        }
        if (exitNum == 12)
        {
            setupConfigManager.instance.location12 = inputText.text;
        }
    }

    /// <summary>
    /// Copies every name each frame, so a name changed by nameExit, or by any script through
    /// setupConfigManager, shows on both lists by the next frame; all twenty-four labels must be
    /// assigned.
    /// </summary>
    private void Update()
    {
        L1Text.text = setupConfigManager.instance.location1;
        L1TextSave.text = setupConfigManager.instance.location1;
        L2Text.text = setupConfigManager.instance.location2;
        L2TextSave.text = setupConfigManager.instance.location2;
        L3Text.text = setupConfigManager.instance.location3;
        L3TextSave.text = setupConfigManager.instance.location3;
        L4Text.text = setupConfigManager.instance.location4;
        L4TextSave.text = setupConfigManager.instance.location4;
        L5Text.text = setupConfigManager.instance.location5;
        L5TextSave.text = setupConfigManager.instance.location5;
        L6Text.text = setupConfigManager.instance.location6;
        L6TextSave.text = setupConfigManager.instance.location6;
        L7Text.text = setupConfigManager.instance.location7;
        L7TextSave.text = setupConfigManager.instance.location7;
        L8Text.text = setupConfigManager.instance.location8;
        L8TextSave.text = setupConfigManager.instance.location8;
        L9Text.text = setupConfigManager.instance.location9;
        L9TextSave.text = setupConfigManager.instance.location9;
        L10Text.text = setupConfigManager.instance.location10;
        L10TextSave.text = setupConfigManager.instance.location10;
        L11Text.text = setupConfigManager.instance.location11;
        L11TextSave.text = setupConfigManager.instance.location11;
        L12Text.text = setupConfigManager.instance.location12;
        L12TextSave.text = setupConfigManager.instance.location12;
    }

}
