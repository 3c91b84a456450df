/*
 * Runs an 11-gate slalom. Start shows only gate1 and blanks the HUD, and wingsuitRace7Collision
 * raises wsRace7GateCount as gates are passed. Update reads that count every frame: at 1 it shows
 * all gates, starts the timer and hides six other race objects, and at each later count it shows
 * only the arrow for the next gate. At 11 it stops the timer and turns the HUD green. The HUD text
 * is blanked while playerScript reports the ragdoll or canopy state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class wingsuitRace7 : MonoBehaviour {

    /// <summary>
    /// gate1 is the only gate shown before the race starts, and it has no arrow; arrows begin at
    /// gate 2.
    /// </summary>
    public GameObject gate1, gate2, gate3, gate4, gate5, gate6, gate7, gate8, gate9, gate10, gate11;
    public GameObject gateArrow2, gateArrow3, gateArrow4, gateArrow5, gateArrow6, gateArrow7, gateArrow8, gateArrow9, gateArrow10, gateArrow11;
    public GameObject player;
    public int wsRace7GateCount;
    /// <summary>
    /// Turned on at count 1 and off at 11; nothing else in this class changes it.
    /// </summary>
    private bool wsRaceTimerActive;
    public float wsRaceTimer;
    public Text wsRaceTimerText, wsGateCountText, secondsText, wsRaceTitleText;

    public AudioSource soundManager;
    public AudioClip gate, endGate;
    /// <summary>
    /// Set true in Start and not changed anywhere in this class, so both sound methods always play.
    /// </summary>
    private bool canPlaySound;

    public GameObject wsRace1, wsRace2, wsRace3, wsRace4, wsRace5, wsRace6;


    void Start() {

        gate1.SetActive(true);
        gate2.SetActive(false);
        gate2.SetActive(false);
        gate3.SetActive(false);
        gate4.SetActive(false);
        gate5.SetActive(false);
        gate6.SetActive(false);
        gate7.SetActive(false);
        gate8.SetActive(false);
        gate9.SetActive(false);
        gate10.SetActive(false);
        gate11.SetActive(false);

        // Any Inspector value of soundManager is replaced here, so an AudioSource must sit on this
        // object.
        soundManager = GetComponent<AudioSource>();
        canPlaySound = true;

        wsRaceTimerText.text = "";
        wsGateCountText.text = "";
        wsRaceTitleText.text = "";
        secondsText.text = "";

    }

    /// <summary>
    /// PlayOneShot lets a new gate sound overlap one that is still playing.
    /// </summary>
    public void playGateSound() {
        if (canPlaySound == true) {
            soundManager.PlayOneShot(gate);
        }
    }

    public void playEndGateSound() {
        if (canPlaySound == true) {
            soundManager.PlayOneShot(endGate);
        }
    }

    void Update() {

        // The timer keeps running while the HUD is blanked in ragdoll or canopy; only the display
        // is hidden.
        if (wsRaceTimerActive) {
            wsRaceTimer += Time.deltaTime;
            wsRaceTimerText.text = wsRaceTimer.ToString("F2");
        }

        if (wsRace7GateCount > 0) {
            // This runs after the timer line above, so in those states the time text is cleared on
            // the same frame it was written.
            if (player.GetComponent<playerScript>().moveState == playerScript.MoveState.ragdoll || player.GetComponent<playerScript>().moveState == playerScript.MoveState.canopy) {
                wsRaceTimerText.text = "";
                wsGateCountText.text = "";
                wsRaceTitleText.text = "";
                secondsText.text = "";
            }
            else {
                // Example: after the fourth gate this shows "Gate:  4/11".
                wsGateCountText.text = "Gate:  " + wsRace7GateCount.ToString() + "/11";
                wsRaceTitleText.text = "Slalom";
                secondsText.text = "seconds";
                wsRaceTimerText.text = wsRaceTimer.ToString("F2");
            }
        }

        // The chain runs every frame, so at count 1 the gates, timer flag and race objects are set
        // again each frame until the next gate; no later branch hides the gates.
        if (wsRace7GateCount == 1) {

            gate1.SetActive(true);
            gate2.SetActive(true);
            gate3.SetActive(true);
            gate4.SetActive(true);
            gate5.SetActive(true);
            gate6.SetActive(true);
            gate7.SetActive(true);
            gate8.SetActive(true);
            gate9.SetActive(true);
            gate10.SetActive(true);
            gate11.SetActive(true);


            wsRaceTimerActive = true;
            // These six stay hidden from here on; nothing in this class shows them again.
            wsRace1.SetActive(false);
            wsRace2.SetActive(false);
            wsRace3.SetActive(false);
            wsRace4.SetActive(false);
            wsRace5.SetActive(false);
            wsRace6.SetActive(false);

            // Count n shows only arrow n + 1, pointing at the next gate; count 1 shows gateArrow2.
            gateArrow2.SetActive(true);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
            gateArrow8.SetActive(false);
            gateArrow9.SetActive(false);
            gateArrow10.SetActive(false);
            gateArrow11.SetActive(false);
        }
        else if (wsRace7GateCount == 2) {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(true);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
            gateArrow8.SetActive(false);
            gateArrow9.SetActive(false);
            gateArrow10.SetActive(false);
            gateArrow11.SetActive(false);
        }

        else if (wsRace7GateCount == 3) {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(true);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
            gateArrow8.SetActive(false);
            gateArrow9.SetActive(false);
            gateArrow10.SetActive(false);
            gateArrow11.SetActive(false);
        }

        else if (wsRace7GateCount == 4) {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(true);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
            gateArrow8.SetActive(false);
            gateArrow9.SetActive(false);
            gateArrow10.SetActive(false);
            gateArrow11.SetActive(false);
        }

        else if (wsRace7GateCount == 5) {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(true);
            gateArrow7.SetActive(false);
            gateArrow8.SetActive(false);
            gateArrow9.SetActive(false);
            gateArrow10.SetActive(false);
            gateArrow11.SetActive(false);
        }

        else if (wsRace7GateCount == 6) {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(true);
            gateArrow8.SetActive(false);
            gateArrow9.SetActive(false);
            gateArrow10.SetActive(false);
            gateArrow11.SetActive(false);
        }

        else if (wsRace7GateCount == 7) {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
            gateArrow8.SetActive(true);
            gateArrow9.SetActive(false);
            gateArrow10.SetActive(false);
            gateArrow11.SetActive(false);
        }

        else if (wsRace7GateCount == 8) {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
            gateArrow8.SetActive(false);
            gateArrow9.SetActive(true);
            gateArrow10.SetActive(false);
            gateArrow11.SetActive(false);
        }

        else if (wsRace7GateCount == 9) {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
            gateArrow8.SetActive(false);
            gateArrow9.SetActive(false);
            gateArrow10.SetActive(true);
            gateArrow11.SetActive(false);
        }


        else if (wsRace7GateCount == 10) {
            gateArrow2.SetActive(false);
            gateArrow3.SetActive(false);
            gateArrow4.SetActive(false);
            gateArrow5.SetActive(false);
            gateArrow6.SetActive(false);
            gateArrow7.SetActive(false);
            gateArrow8.SetActive(false);
            gateArrow9.SetActive(false);
            gateArrow10.SetActive(false);
            gateArrow11.SetActive(true);
        }
        else if (wsRace7GateCount == 11) {

            // At 11 the timer stops and the HUD turns green. The last time stays on screen, shown
            // again from the stopped timer after canopy or ragdoll. A count above 11 matches no
            // branch, so nothing changes after that.
            wsRaceTimerActive = false;
            gateArrow11.SetActive(false);

            // Nothing in this class sets the colors back, so the HUD stays green afterwards.
            wsRaceTimerText.color = Color.green;
            wsGateCountText.color = Color.green;
            wsRaceTitleText.color = Color.green;
            secondsText.color = Color.green;
        }
    }
}
