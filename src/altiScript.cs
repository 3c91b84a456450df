/*
 * Shows three altimeter readouts on UI text. One comes from the vertical gap between the player
 * and a ground transform, and one from a downward raycast under aglCube. The third comes from a
 * raycast under laserCube, made only when getLaserHeight is called. Update also counts up and
 * shows an optional delay timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class altiScript : MonoBehaviour
{
    public Transform player;
    public Transform ground;
    public float height;
    public float currentHeightAGL;
    public float currentHeightAMSL;
    public float currentHeightLaser;
    public float heightFT;
    public Text altiAMSL;
    public Text altiAGL;
    public Text altiLaser;
    public GameObject aglCube;
    public GameObject laserCube;
    public bool timerActive;
    public bool altiActive;
    public float delayTimer;
    public Text delayVisual;

    RaycastHit hit;
    Ray downRay;

    RaycastHit laserHit;
    Ray laserDownRay;

    // Start is called before the first frame update
    void Start()
    {
        altiActive = true;
    }

    public void getLaserHeight()
    {
        laserDownRay = new Ray(laserCube.transform.position, -Vector3.up);

        if (Physics.Raycast(laserDownRay, out laserHit))
        {
            // The hit distance is scaled by 3.2 and shown with no decimals, so a 10-unit hit shows
            // 32ft; on a miss the old text stays.
            currentHeightLaser = laserHit.distance * 3.2f;
            altiLaser.text = currentHeightLaser.ToString("F0") + "ft";
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(altiActive == true)
        {
            height = player.transform.position.y - ground.transform.position.y;
            heightFT = height * 3.2f;
            altiAMSL.text = heightFT.ToString("F0") + "ft";
            currentHeightAMSL = height;
            // This shows the AGL value from the previous frame, because currentHeightAGL is
            // refreshed by the raycast further down in Update.
            altiAGL.text = currentHeightAGL.ToString("F0") + "ft";
        }

        else if(altiActive == false)
        {
            // While altiActive is false the AMSL readout freezes at the last stored height, in feet
            // like the live reading.
            altiAMSL.text = (currentHeightAMSL * 3.2f).ToString("F0") + "ft";
        }

        downRay = new Ray(aglCube.transform.position, -Vector3.up);

        if (Physics.Raycast(downRay, out hit))
        {
            currentHeightAGL = hit.distance * 3.2f;
        }

        if (timerActive == true)
        {
            // delayTimer is never reset in this class, so pausing timerActive freezes the count
            // and resuming continues it.
            delayTimer += Time.deltaTime;
            delayVisual.text = "Delay:  " + delayTimer.ToString("F2");
        }
    }
}
