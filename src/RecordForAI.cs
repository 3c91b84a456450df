/*
 * Records the object's pose while the R key has recording toggled on, taking about one sample
 * every 0.25 s, and writes the samples to two text files while Minus is held. Positions are
 * written as new Vector3 lines in the form a hand-filled array uses, and rotations in Unity's
 * default text form. It also logs moveInt, the same timer × 4 index, on the first frame
 * playerScript reports jumped, deployed and landed, so those events line up with sample indices.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Globalization;

public class RecordForAI : MonoBehaviour {

    public GameObject player;
    public float timer;
    public List<float> positionX;
    public List<float> positionY;
    public List<float> positionZ;
    public List<Quaternion> rotation;
    public int moveInt;
    public bool getPos;
    public bool record;
    /// <summary>
    /// Each of these lets its log line fire once; Start sets them true and nothing resets them.
    /// </summary>
    bool getJumpFrame, getDeployFrame, getLandFrame;

    public bool isJumping, isDeployment;

    /// <summary>
    /// Called by Invoke 0.25 s after a sample to allow the next one; it still fires if recording
    /// stops in between, so resuming takes a sample at once.
    /// </summary>
    void resetPos() {
        getPos = true;
    }

    void saveCoOrds() {

        using(StreamWriter outputFile7 = new StreamWriter(@"C:\Users\alsaria\Desktop\Dortevio\WorkingFiles\AI\AIPosition.txt")){
            // The four lists only grow together in Update, so positionX.Count serves both files,
            // the rotation loop included.
            for(int i = 0; i < positionX.Count; i++){
                string saveX = positionX[i].ToString(CultureInfo.InvariantCulture);
                string saveY = positionY[i].ToString(CultureInfo.InvariantCulture);
                string saveZ = positionZ[i].ToString(CultureInfo.InvariantCulture);
                // The invariant culture writes "." as the decimal separator on any machine, so the
                // line is valid C#.
                outputFile7.WriteLine("new Vector3 (" + saveX + "f, " + saveY + "f, " + saveZ + "f);");
                Debug.Log("Positions for jump has been saved");

            }
        }
        using(StreamWriter outputFile7 = new StreamWriter(@"C:\Users\alsaria\Desktop\Dortevio\WorkingFiles\AI\AIRotation.txt")){
            for(int i = 0; i < positionX.Count; i++){
                string saveRot = rotation[i].ToString();
                outputFile7.WriteLine(saveRot);
                Debug.Log("Rotations for jump has been saved");

            }
        }
    }

    void Start() {

        positionX = new List<float>();
        positionY = new List<float>();
        positionZ = new List<float>();
        rotation = new List<Quaternion>();
        getPos = true;
        record = false;
        getJumpFrame = true;
        getDeployFrame = true;
        getLandFrame = true;


    }

    void Update() {

        if(Input.GetKeyDown(KeyCode.R)) {
            record = !record;
            if(record) {
                Debug.Log("Is Recording");

            }
            else {
                Debug.Log("Stopped Recording");

            }

        }

        if(record) {
            // timer only advances while recording and is never reset, so a pause and resume with R
            // continue the same count.
            timer += Time.deltaTime;
            moveInt = Mathf.RoundToInt(timer * 4f);
            // resetPos waits 0.25 s from a frame, so each gap is 0.25 s plus part of a frame and
            // samples slowly fall behind moveInt.
            if(getPos) { //collects positions every 0.25 seconds
                positionX.Add(transform.position.x);
                positionY.Add(transform.position.y);
                positionZ.Add(transform.position.z);
                rotation.Add(transform.rotation);
                getPos = false;
                Invoke("resetPos", 0.25f);

            }
        }

        // GetKey is true on every frame the key is held, so each such frame reopens and overwrites
        // both files with the full lists.
        if(Input.GetKey(KeyCode.Minus)) { //to print sting after finished jump
            saveCoOrds();
            record = false;
        }

        if(player.GetComponent<playerScript>().moveState == playerScript.MoveState.jumped && getJumpFrame) {
            Debug.Log("Has Jumped @" + moveInt.ToString());
            getJumpFrame = false;
        }

        if(player.GetComponent<playerScript>().moveState == playerScript.MoveState.deployed && getDeployFrame) {
            Debug.Log("Has Deployed @" + moveInt.ToString());
            getDeployFrame = false;
        }

        if(player.GetComponent<playerScript>().moveState == playerScript.MoveState.landed && getLandFrame) {
            Debug.Log("Has Landed @" + moveInt.ToString());
            getLandFrame = false;
        }


    }
}
