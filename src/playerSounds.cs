 /*
  * Keeps the player's sound sources; the air sound starts silent and, while airToZero is set,
  * fades toward zero each frame.
  */
 using UnityEngine;
 
 public class playerSounds : MonoBehaviour
 {
 
     public AudioSource sfxBaseOpeningSD;
     public AudioSource sfxAir;
     public AudioSource sfxTogglePop;
     public AudioSource sfxTerminalImpact;
    public float airToZeroSpeed = 1;
    public bool airToZero;
    public bool isRagdoll;
 
     // Use this for initialization
     void Start ()
     {
        sfxAir.volume = 0;
     }

     // Update is called once per frame
     void Update()
     {
        if (airToZero==true)
        {
            // Each frame removes speed times deltaTime of the volume left, e.g. 2% per frame at
            // speed 1 and 0.02 s, so it nears zero without a fixed end time.
            sfxAir.volume = Mathf.Lerp(sfxAir.volume, 0, airToZeroSpeed * Time.deltaTime);
        }
     }
}
