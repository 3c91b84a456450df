/*
 * Each frame, reads an integer status from the rigMasterScript on rigMaster and fires the Animator
 * trigger that matches it.
 */
using UnityEngine;

public class containerScript : MonoBehaviour {
    public GameObject rigMaster;
    public Animator anim;
    public int rigStatus;

    // Use this for initialization
    void Start() {
        anim = GetComponent<Animator>();
    }
	
    // Update is called once per frame
    void Update() {
        // rigMaster must be assigned and carry a rigMasterScript, or this line throws; the
        // component lookup repeats every frame.
        rigStatus = rigMaster.GetComponent<rigMasterScript>().rigStatus;
        // The same trigger is set again on every frame while the status holds, and values outside
        // 0 to 6 set no trigger.
        if (rigStatus == 0) {
            anim.SetTrigger("Closed");
        }
        else if (rigStatus == 1) {
            anim.SetTrigger("NoPC");
        }
        else if (rigStatus == 2) {
            anim.SetTrigger("Open");
        }
        else if (rigStatus == 3) {
            anim.SetTrigger("noCutHandle");
        }
        else if (rigStatus == 4) {
            anim.SetTrigger("noResHandle");
        }
        else if (rigStatus == 5) {
            anim.SetTrigger("resOpenAndMain");
        }
        else if (rigStatus == 6) {
            anim.SetTrigger("resOpen");
        }
    }
}
