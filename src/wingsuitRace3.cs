/*
 * Runs a seven-gate timed race tracked by wsRace3GateCount, which wingsuitRace3Collision raises.
 * Start shows only gate 1, picks up this object's AudioSource and clears the labels. Each frame,
 * Update advances the timer while it is active and redraws the labels unless the player's
 * playerScript is ragdoll or canopy. It also reacts to the count: at 1, all gates show, timing
 * begins, the other race objects are disabled and the arrow to gate 2 appears. Counts 2 to 6 each
 * move the arrow one gate on, and at 7 the timer stops and the labels turn green.
 */
using UnityEngine;
using UnityEngine.UI;

public class wingsuitRace3 : MonoBehaviour
{
    public GameObject gate1, gate2, gate3, gate4, gate5, gate6, gate7;
    public GameObject gateArrow2, gateArrow3, gateArrow4, gateArrow5, gateArrow6, gateArrow7;
    public GameObject player;

    /// <summary>
    /// While it is 0, neither the labels nor the gate tracker are touched.
    /// </summary>
    public int wsRace3GateCount;
    bool wsRaceTimerActive;
    public float wsRaceTimer;
    public Text wsRaceTimerText, wsGateCountText, secondsText, wsRaceTitleText;

    public AudioSource soundManager;
    public AudioClip gate, endGate;
    bool canPlaySound;

    public GameObject wsRace1, wsRace2, wsRace4, wsRace5, wsRace6, wsRace7;

    // Start is called before the first frame update
    void Start()
    {
        //Initial gate
        gate1.SetActive(true);
        gate2.SetActive(false);
        gate2.SetActive(false);
        gate3.SetActive(false);
        gate4.SetActive(false);
        gate5.SetActive(false);
        gate6.SetActive(false);
        gate7.SetActive(false);

        //Sound
        soundManager = GetComponent<AudioSource>();
        canPlaySound = true;

        //Labels
        wsRaceTimerText.text = "";
        wsGateCountText.text = "";
        wsRaceTitleText.text = "";
        secondsText.text = "";
    }
    public void playGateSound()
    {
        if (canPlaySound == true)
        {
            soundManager.PlayOneShot(gate, 1f);
        }
    }

    public void playEndGateSound()
    {
        if (canPlaySound == true)
        {
            soundManager.PlayOneShot(endGate, 1f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        //Timer
        if (wsRaceTimerActive == true)
        {
            wsRaceTimer = wsRaceTimer + Time.deltaTime;
            // F2 formats to two decimals, so 8.004 s reads 8.00.
            wsRaceTimerText.text = wsRaceTimer.ToString("F2");

        }

        if (wsRace3GateCount > 0)
        {
            // Blanks only the labels; the timer goes on counting and the labels come back once the
            // player leaves these states.
            if (player.GetComponent<playerScript>().moveState == playerScript.MoveState.ragdoll || player.GetComponent<playerScript>().moveState == playerScript.MoveState.canopy)
            {
                wsRaceTimerText.text = "";
                wsGateCountText.text = "";
                wsRaceTitleText.text = "";
                secondsText.text = "";
            }

            else
            {
                // After four gates this reads "Gate:  4/7".
                wsGateCountText.text = "Gate:  " + wsRace3GateCount.ToString() + "/7";
                wsRaceTitleText.text = "Blender";
                secondsText.text = "seconds";
                wsRaceTimerText.text = wsRaceTimer.ToString("F2");
            }   
        }

        //Gate Tracker
        if (wsRace3GateCount == 1)
        {
            // Applied every frame while the count is 1, keeping all seven gates active.
            gate1.SetActive(true);
            gate2.SetActive(true);
            gate3.SetActive(true);
            gate4.SetActive(true);
            gate5.SetActive(true);
            gate6.SetActive(true);
            gate7.SetActive(true);

            wsRaceTimerActive = true;

            //Disable other buttons
            wsRace1.SetActive(false);
            wsRace2.SetActive(false);
            wsRace4.SetActive(false);
            wsRace5.SetActive(false);
            wsRace6.SetActive(false);
            wsRace7.SetActive(false);

            //Gate Arrows
            gateArrow2.SetActive(true);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
        }

        else if (wsRace3GateCount == 2)
        {
            // Each branch sets all six arrows, so exactly one arrow, pointing to the next gate,
            // stays visible.
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(true);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
        }

        else if (wsRace3GateCount == 3)
        {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(true);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
        }

        else if (wsRace3GateCount == 4)
        {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(true);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
        }

        else if (wsRace3GateCount == 5)
        {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(true);
            gateArrow7.SetActive(false);
        }

        else if (wsRace3GateCount == 6)
        {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(true);
        }

        else if (wsRace3GateCount == 7)
        {
            // No branch handles a count above 7, so these finished settings persist.
            wsRaceTimerActive = false;
            gateArrow7.SetActive(false);
            wsRaceTimerText.color = Color.green;
            wsGateCountText.color = Color.green;
            wsRaceTitleText.color = Color.green;
            secondsText.color = Color.green;
        }
    }
}
