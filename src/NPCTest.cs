/*
 * Plays a scripted skydive for a non-player character. Start fills 70 world positions and 70
 * rotations, and FixedUpdate eases the object toward the entry picked by elapsed time. A countdown
 * on a UI Text, driven by Invoke, sets canJump five seconds in. Only then does the timer run,
 * moving the index four entries a second up to maxFrame. Animator triggers fire as the index
 * reaches set entries, and three public methods show or hide the canopy model's parts in stages.
 */
using UnityEngine;
using UnityEngine.UI;

public class NPCTest : MonoBehaviour {

    public float moveSpeed;
    /// <summary>
    /// Seconds of playback since canJump turned true; it keeps growing after the last entry, and
    /// moveInt is clamped instead.
    /// </summary>
    public float timer;
    /// <summary>
    /// Target world position for each playback index, read in FixedUpdate; index n is reached at
    /// about n / 4 seconds of timer, so the 70 entries span roughly 17 s.
    /// </summary>
    public Vector3[] positionArray = new Vector3[70];
    /// <summary>
    /// Target rotation for each index, read together with positionArray; both must hold at least
    /// maxFrame + 1 entries or FixedUpdate reads past their end.
    /// </summary>
    public Quaternion[] rotationArray = new Quaternion[70];
    /// <summary>
    /// Current playback index; it stays 0 until canJump, so before the jump the object eases toward
    /// entry 0.
    /// </summary>
    public int moveInt;
    /// <summary>
    /// Last valid index, equal to the array length minus one; raising it without growing both
    /// arrays makes FixedUpdate throw.
    /// </summary>
    public int maxFrame = 69;
    /// <summary>
    /// newMove and newRot hold the last interpolated pose that FixedUpdate wrote to the transform.
    /// </summary>
    public Vector3 newMove;
    public Quaternion newRot;
    public Animator anim;

    /// <summary>
    /// Parts of the canopy model; the methods below switch them in stages and expect all seven to
    /// be assigned.
    /// </summary>
    public GameObject allCanopy, pc, bridle, canopy, lines, risers, slider;

    /// <summary>
    /// Hides only allCanopy and leaves the other parts' own active flags as they were.
    /// </summary>
    public void nothingOut() {
        allCanopy.SetActive(false);
    }
    /// <summary>
    /// First stage: shows the group, bridle and pc, and hides canopy, slider, lines and risers.
    /// </summary>
    public void pcOut() {
        allCanopy.SetActive(true);
        bridle.SetActive(true);
        pc.SetActive(true);
        canopy.SetActive(false);
        slider.SetActive(false);
        lines.SetActive(false);
        risers.SetActive(false);
    }
    /// <summary>
    /// Full stage: all seven parts are turned on.
    /// </summary>
    public void canopyOut() {
        allCanopy.SetActive(true);
        bridle.SetActive(true);
        pc.SetActive(true);
        canopy.SetActive(true);
        slider.SetActive(true);
        lines.SetActive(true);
        risers.SetActive(true);

    }

    public void jumped() {
    }
   
    public void isFalling() {
    }

    public void hasOpening() {
    }

    public void togglePop() {
    }

    public void hasCanopy() {
    }
    /// <summary>
    /// Set only by set0 in this class and never cleared, so once true FixedUpdate stops queuing the
    /// countdown and starts the timer.
    /// </summary>
    public bool canJump;
    public Text countdownTimer;
    /// <summary>
    /// set3 through setNothing run only through Invoke with their names as strings in FixedUpdate,
    /// so renaming one stops it firing without any compile error.
    /// </summary>
    void set3() {
        countdownTimer.text = "3";
    }
    void set2() {
        countdownTimer.text = "2";
    }
    void set1() {
        countdownTimer.text = "1";
    }
    /// <summary>
    /// Besides the last countdown text, this releases the jump: FixedUpdate starts advancing timer
    /// on its next step.
    /// </summary>
    void set0() {
        countdownTimer.text = "Cya!";
        canJump = true;
    }
    /// <summary>
    /// Clears the countdown text one second after set0.
    /// </summary>
    void setNothing() {
        countdownTimer.text = "";
    }
    void Start(){

        // The Animator must sit on this same object, since FixedUpdate calls SetTrigger on it
        // without a null check.
        anim = GetComponent<Animator>();
        // Stays blank until set3 fires two seconds in.
        countdownTimer.text = "";

        //position

        positionArray[0] = new Vector3(591.01f, 141.9003f, 3601.83f);
        // Entries are 0.25 s apart in playback; the first three repeat, holding the start pose
        // briefly, and from entry 63 on they barely change, so the object settles at its final
        // spot.
        positionArray[1] = new Vector3(591.01f, 141.9003f, 3601.83f);
        positionArray[2] = new Vector3(591.01f, 141.9003f, 3601.83f);
        positionArray[3] = new Vector3(591.4648f, 142.0822f, 3601.83f);
        positionArray[4] = new Vector3(592.2248f, 142.3596f, 3601.83f);
        positionArray[5] = new Vector3(592.9761f, 142.1777f, 3601.83f);
        positionArray[6] = new Vector3(593.777f, 141.2966f, 3601.83f);
        positionArray[7] = new Vector3(594.5414f, 139.8496f, 3601.83f);
        positionArray[8] = new Vector3(595.3622f, 137.6487f, 3601.83f);
        positionArray[9] = new Vector3(596.1251f, 134.9655f, 3601.83f);
        positionArray[10] = new Vector3(596.9336f, 131.4634f, 3601.83f);
        positionArray[11] = new Vector3(597.6945f, 127.5256f, 3601.83f);
        positionArray[12] = new Vector3(598.4972f, 122.6603f, 3601.83f);
        positionArray[13] = new Vector3(599.2417f, 117.4338f, 3601.83f);
        positionArray[14] = new Vector3(599.9805f, 111.5994f, 3601.83f);
        positionArray[15] = new Vector3(600.7786f, 104.7219f, 3601.83f);
        positionArray[16] = new Vector3(601.5378f, 97.59436f, 3601.83f);
        positionArray[17] = new Vector3(602.3477f, 89.33626f, 3601.83f);
        positionArray[18] = new Vector3(603.1064f, 80.9763f, 3601.83f);
        positionArray[19] = new Vector3(603.8188f, 71.97007f, 3601.83f);
        positionArray[20] = new Vector3(605.1516f, 64.51982f, 3601.973f);
        positionArray[21] = new Vector3(606.3902f, 60.96859f, 3602.207f);
        positionArray[22] = new Vector3(607.7042f, 58.58384f, 3602.48f);
        positionArray[23] = new Vector3(608.8579f, 56.90562f, 3602.723f);
        positionArray[24] = new Vector3(610.1859f, 54.9618f, 3603.002f);
        positionArray[25] = new Vector3(611.4473f, 53.09736f, 3603.28f);
        positionArray[26] = new Vector3(612.8635f, 51.05349f, 3603.686f);
        positionArray[27] = new Vector3(614.2254f, 49.08281f, 3604.335f);
        positionArray[28] = new Vector3(615.444f, 47.07321f, 3605.417f);
        positionArray[29] = new Vector3(616.2947f, 44.91529f, 3607.116f);
        positionArray[30] = new Vector3(616.598f, 42.99044f, 3609.023f);
        positionArray[31] = new Vector3(616.5659f, 41.07865f, 3611.16f);
        positionArray[32] = new Vector3(616.364f, 39.42316f, 3613.158f);
        positionArray[33] = new Vector3(616.0684f, 37.76924f, 3615.262f);
        positionArray[34] = new Vector3(615.7623f, 36.29159f, 3617.197f);
        positionArray[35] = new Vector3(615.4307f, 34.77784f, 3619.196f);
        positionArray[36] = new Vector3(615.1024f, 33.39107f, 3621.013f);
        positionArray[37] = new Vector3(614.6533f, 31.9868f, 3622.791f);
        positionArray[38] = new Vector3(613.8454f, 30.44143f, 3624.576f);
        positionArray[39] = new Vector3(612.6104f, 28.92847f, 3625.959f);
        positionArray[40] = new Vector3(610.7505f, 27.21805f, 3626.748f);
        positionArray[41] = new Vector3(608.8072f, 25.54124f, 3626.498f);
        positionArray[42] = new Vector3(607.0056f, 23.80796f, 3625.325f);
        positionArray[43] = new Vector3(605.6628f, 22.27782f, 3623.79f);
        positionArray[44] = new Vector3(604.5092f, 20.78623f, 3622.093f);
        positionArray[45] = new Vector3(603.2946f, 19.20998f, 3620.35f);
        positionArray[46] = new Vector3(601.9623f, 17.69524f, 3618.941f);
        positionArray[47] = new Vector3(600.2366f, 16.03756f, 3617.923f);
        positionArray[48] = new Vector3(598.4454f, 14.51522f, 3617.485f);
        positionArray[49] = new Vector3(596.5025f, 12.9587f, 3617.38f);
        positionArray[50] = new Vector3(594.7026f, 11.55781f, 3617.453f);
        positionArray[51] = new Vector3(592.899f, 10.19662f, 3617.602f);
        positionArray[52] = new Vector3(591.342f, 9.053955f, 3617.759f);
        positionArray[53] = new Vector3(589.8467f, 7.972547f, 3617.92f);
        positionArray[54] = new Vector3(588.5815f, 7.058555f, 3618.061f);
        positionArray[55] = new Vector3(587.3743f, 6.17067f, 3618.197f);
        positionArray[56] = new Vector3(586.0911f, 5.529715f, 3618.342f);
        positionArray[57] = new Vector3(584.4289f, 5.529935f, 3618.53f);
        positionArray[58] = new Vector3(583.4124f, 5.529995f, 3618.645f);
        positionArray[59] = new Vector3(582.9483f, 5.530001f, 3618.698f);
        positionArray[60] = new Vector3(582.7233f, 5.530001f, 3618.723f);
        positionArray[61] = new Vector3(582.6336f, 5.530001f, 3618.733f);
        positionArray[62] = new Vector3(582.5955f, 5.530001f, 3618.737f);
        positionArray[63] = new Vector3(582.5852f, 5.530001f, 3618.739f);
        positionArray[64] = new Vector3(582.5852f, 5.530001f, 3618.739f);
        positionArray[65] = new Vector3(582.5852f, 5.530001f, 3618.739f);
        positionArray[66] = new Vector3(582.5852f, 5.530002f, 3618.739f);
        positionArray[67] = new Vector3(582.5852f, 5.530001f, 3618.739f);
        positionArray[68] = new Vector3(582.5852f, 5.530001f, 3618.739f);
        positionArray[69] = new Vector3(582.5852f, 5.530001f, 3618.739f);

        // Components are rounded rather than unit length; Quaternion.Lerp in FixedUpdate returns a
        // normalized result, so each entry still acts as a rotation.
        rotationArray[0] = new Quaternion(0f, 0.7f, 0f, 0.7f);
        rotationArray[1] = new Quaternion(0f, 0.7f, 0f, 0.7f);
        rotationArray[2] = new Quaternion(0f, 0.7f, 0f, 0.7f);
        rotationArray[3] = new Quaternion(0f, 0.7f, 0f, 0.7f);
        rotationArray[4] = new Quaternion(0f, 0.7f, 0f, 0.7f);
        rotationArray[5] = new Quaternion(-0.2f, 0.7f, 0.2f, 0.7f);
        rotationArray[6] = new Quaternion(-0.5f, 0.4f, 0.5f, 0.4f);
        rotationArray[7] = new Quaternion(-0.7f, 0.2f, 0.7f, 0.2f);
        rotationArray[8] = new Quaternion(-0.7f, -0.1f, 0.7f, -0.1f);
        rotationArray[9] = new Quaternion(-0.7f, -0.2f, 0.7f, -0.2f);
        rotationArray[10] = new Quaternion(-0.6f, -0.4f, 0.6f, -0.4f);
        rotationArray[11] = new Quaternion(-0.4f, -0.5f, 0.4f, -0.5f);
        rotationArray[12] = new Quaternion(-0.2f, -0.7f, 0.2f, -0.7f);
        rotationArray[13] = new Quaternion(0.1f, 0.7f, -0.1f, 0.7f);
        rotationArray[14] = new Quaternion(0f, 0.7f, 0f, 0.7f);
        rotationArray[15] = new Quaternion(0f, 0.7f, 0f, 0.7f);
        rotationArray[16] = new Quaternion(0f, 0.7f, 0f, 0.7f);
        rotationArray[17] = new Quaternion(0f, 0.7f, 0f, 0.7f);
        rotationArray[18] = new Quaternion(0f, 0.7f, 0f, 0.7f);
        rotationArray[19] = new Quaternion(0f, 0.7f, 0f, 0.7f);
        rotationArray[20] = new Quaternion(0f, 0.6f, 0f, 0.8f);
        rotationArray[21] = new Quaternion(0f, 0.6f, 0f, 0.8f);
        rotationArray[22] = new Quaternion(0f, 0.6f, 0f, 0.8f);
        rotationArray[23] = new Quaternion(0f, 0.6f, 0f, 0.8f);
        rotationArray[24] = new Quaternion(0f, 0.6f, 0f, 0.8f);
        rotationArray[25] = new Quaternion(0.1f, 0.6f, 0f, 0.8f);
        rotationArray[26] = new Quaternion(0.1f, 0.6f, 0f, 0.8f);
        rotationArray[27] = new Quaternion(0.2f, 0.5f, 0.1f, 0.9f);
        rotationArray[28] = new Quaternion(0.2f, 0.3f, 0.2f, 0.9f);
        rotationArray[29] = new Quaternion(0.2f, 0.1f, 0.2f, 1f);
        rotationArray[30] = new Quaternion(0.1f, 0f, 0.2f, 1f);
        rotationArray[31] = new Quaternion(-0.1f, 0f, -0.1f, -1f);
        rotationArray[32] = new Quaternion(0f, 0.1f, -0.1f, -1f);
        rotationArray[33] = new Quaternion(0f, 0.1f, -0.1f, -1f);
        rotationArray[34] = new Quaternion(0f, 0.1f, 0f, -1f);
        rotationArray[35] = new Quaternion(0f, 0.1f, 0f, -1f);
        rotationArray[36] = new Quaternion(0f, 0.1f, 0f, -1f);
        rotationArray[37] = new Quaternion(0f, 0.2f, -0.1f, -1f);
        rotationArray[38] = new Quaternion(0f, 0.3f, -0.2f, -0.9f);
        rotationArray[39] = new Quaternion(0.1f, 0.4f, -0.3f, -0.9f);
        rotationArray[40] = new Quaternion(0.2f, 0.6f, -0.3f, -0.7f);
        rotationArray[41] = new Quaternion(0.2f, 0.8f, -0.3f, -0.5f);
        rotationArray[42] = new Quaternion(0.2f, 0.9f, -0.2f, -0.4f);
        rotationArray[43] = new Quaternion(0.2f, 0.9f, -0.1f, -0.3f);
        rotationArray[44] = new Quaternion(0.1f, 1f, -0.1f, -0.3f);
        rotationArray[45] = new Quaternion(0f, 0.9f, -0.1f, -0.3f);
        rotationArray[46] = new Quaternion(-0.1f, 0.9f, 0f, -0.4f);
        rotationArray[47] = new Quaternion(-0.1f, 0.8f, 0f, -0.6f);
        rotationArray[48] = new Quaternion(-0.1f, 0.7f, 0f, -0.7f);
        rotationArray[49] = new Quaternion(-0.1f, 0.7f, 0f, -0.7f);
        rotationArray[50] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[51] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[52] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[53] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[54] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[55] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[56] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[57] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[58] = new Quaternion(0f, -0.7f, 0f, 0.7f);
        rotationArray[59] = new Quaternion(0f, -0.7f, 0f, 0.7f);
        rotationArray[60] = new Quaternion(0f, -0.7f, 0f, 0.7f);
        rotationArray[61] = new Quaternion(0f, -0.7f, 0f, 0.7f);
        rotationArray[62] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[63] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[64] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[65] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[66] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[67] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[68] = new Quaternion(0f, 0.7f, 0f, -0.7f);
        rotationArray[69] = new Quaternion(0f, 0.7f, 0f, -0.7f);
    }

    void FixedUpdate() {
        // This runs every physics step, so the calls are queued only on the first step, before
        // set0 sets canJump. They fire 2 to 6 s after it, which gives "3", "2", "1", then "Cya!"
        // and canJump from 5 s after start.
        if(!canJump && !IsInvoking("set0")) {
            Invoke("set3", 2f);
            Invoke("set2", 3f);
            Invoke("set1", 4f);
            Invoke("set0", 5f);
            Invoke("setNothing", 6f);
        }

        if(canJump) {
            // Example: with a 0.02 s step, timer is 3.26 after 163 steps, and 3.26 × 4 = 13.04
            // rounds to 13, the index that fires the dep trigger.
            timer += Time.fixedDeltaTime;
            moveInt = Mathf.RoundToInt(timer * 4f);
        }

        // Clamp before indexing: once timer × 4 reaches about 69.5 it rounds to 70 or more, past
        // the end of the 70-entry arrays.
        if(moveInt>maxFrame) {
            moveInt = maxFrame;
        }

        // The Lerp factor is the step length, not a progress fraction: at 0.02 s the object covers
        // 2% of the remaining gap each step, so it trails the table and eases in rather than
        // landing on each entry.
        newMove = Vector3.Lerp(transform.position, positionArray[moveInt], Time.fixedDeltaTime);
        transform.position = newMove;
        // Rotation eases the same way toward the entry paired with the current position.
        newRot = Quaternion.Lerp(transform.rotation, rotationArray[moveInt], Time.fixedDeltaTime);
        transform.rotation = newRot;

        // Each trigger is set on every physics step while moveInt holds that value, about 0.25 s
        // or 12 to 13 steps at 0.02 s; index 3 covers timer values near 0.625 to 0.875 s.
        if(moveInt == 3) { //launch animation
            anim.SetTrigger("jump");
        }

        if(moveInt == 13) { //deployment animation
            anim.SetTrigger("dep");
        }

        if(moveInt == 50) { //flare animation
            anim.SetTrigger("flare");
        }

        // Index 58 is reached near timer 14.5 s; from there the positions stay within a few units
        // of the final spot.
        if(moveInt == 58) { //landing animation
            anim.SetTrigger("land");
        }
    }

}
