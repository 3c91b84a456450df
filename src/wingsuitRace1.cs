/*
 * Runs a five-gate timed race driven by a gate counter that wingsuitRace1Collision raises from
 * outside. Start shows only the first gate and clears the labels, and Update then polls the
 * counter every frame. At a count of 1, all gates appear, the timer starts, wsRace2 to wsRace7 are
 * switched off and the arrow to gate 2 shows. Each later count moves the arrow on, and at 5 the
 * timer stops and the labels turn green. The labels are blanked while the player's playerScript
 * reports the ragdoll or canopy state.
 */
using UnityEngine;
using UnityEngine.UI;

public class wingsuitRace1 : MonoBehaviour
{
    public GameObject gate1, gate2, gate3, gate4, gate5;
    public GameObject gateArrow2, gateArrow3, gateArrow4, gateArrow5;
    public GameObject player;

    /// <summary>
    /// Raised by wingsuitRace1Collision; while it is 0, Update changes no labels or gates.
    /// </summary>
    public  int wsRace1GateCount;
    bool    wsRaceTimerActive;
    public  float wsRaceTimer;
    public  Text wsRaceTimerText, wsGateCountText, secondsText, wsRaceTitleText;

    public AudioSource soundManager;
    public AudioClip gate, endGate;
    bool canPlaySound;

    public GameObject wsRace2, wsRace3, wsRace4, wsRace5, wsRace6, wsRace7;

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
            // F2 gives two decimals, so 12.3456 s shows as 12.35.
            wsRaceTimerText.text = wsRaceTimer.ToString("F2");
            
        }

        if (wsRace1GateCount > 0)
        {
            // Only the labels are hidden here; the timer keeps counting, and the labels return as
            // soon as the player leaves these states.
            if (player.GetComponent<playerScript>().moveState == playerScript.MoveState.ragdoll || player.GetComponent<playerScript>().moveState == playerScript.MoveState.canopy)
            {
                wsRaceTimerText.text = "";
                wsGateCountText.text = "";
                wsRaceTitleText.text = "";
                secondsText.text = "";
            }

            else
            {
                wsGateCountText.text = "Gate:  " + wsRace1GateCount.ToString() + "/5";
                wsRaceTitleText.text = "A Line";
                secondsText.text = "seconds";
                wsRaceTimerText.text = wsRaceTimer.ToString("F2");
            }

            
        }

        //Gate Tracker
        if (wsRace1GateCount == 1)
        {
            // Runs every frame while the count stays at 1, so these objects are forced back on
            // each frame.
            gate1.SetActive(true);
            gate2.SetActive(true);
            gate3.SetActive(true);
            gate4.SetActive(true);
            gate5.SetActive(true);

            wsRaceTimerActive = true;

            //Disable other buttons
            wsRace2.SetActive(false);
            wsRace3.SetActive(false);
            wsRace4.SetActive(false);
            wsRace5.SetActive(false);
            wsRace6.SetActive(false);
            wsRace7.SetActive(false);

            //Gate Arrows
            gateArrow2.SetActive(true);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
        }

        else if (wsRace1GateCount == 2)
        {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(true);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
        }

        else if (wsRace1GateCount == 3)
        {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(true);
            gateArrow5.SetActive(false);
        }

        else if (wsRace1GateCount == 4)
        {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(true);
        }

        else if (wsRace1GateCount == 5)
        {
            // No branch matches a count above 5, so the finished state set here stays.
            wsRaceTimerActive = false;
            gateArrow5.SetActive(false);
            wsRaceTimerText.color = Color.green;
            wsGateCountText.color = Color.green;
            wsRaceTitleText.color = Color.green;
            secondsText.color = Color.green;
        }
    }
}
