/*
 * Places and aims a third-person camera behind a target transform in each LateUpdate, with height,
 * distance, yaw and damping chosen by camState. Each frame it sets the far clip plane from a
 * config value and raycasts down from two walk probes to pick a walking height. It then smooths
 * the offset toward its targets, puts the camera behind the target and looks at it. The switch at
 * the end writes the targets that the next frame smooths toward. The hasJumped state queues
 * delayed calls that move on to freefall, hasCanopy or aerial, or it jumps straight to aerial
 * under one config.
 */
using UnityEngine;

public class camScript : MonoBehaviour
{

    public enum CamState { onExit, ski, hasJumped, hasJumpedUnp, freefall, aerial, track, hasDeployment, hasCanopy, hasLanded, ragdoll, lookOverEdge, setup }

    public GameObject player;
    public GameObject playerTarget;
    public GameObject ragdollTarget;
    public GameObject pcConfigMenu;
    public GameObject canopyScript;
    public GameObject alti;

    Vector3 offset;
    Quaternion offsetRot;

    public bool isRagdoll;
    public bool canopyCam;

    float currentHeight;
    public float targetHeight;
    float heightV;
    float currentDistance;
    public float targetDistance;
    float distanceV;
    float desiredAngleY;
    float desiredAngleX;

    float camYPos;
    float newCamYPos;
    float smoothCamYPos;
    float smoothCamYPosV;

    float newCamXPos;
    float smoothCamXPos;
    float smoothCamXPosV;

    float damping;
    float smoothTime;

    float walkingHeight;
    float walkingDistance;

    public GameObject frontWalkCube;
    public GameObject backWalkCube;
    Ray rearRay;
    Ray frontRay;
    RaycastHit rearHit;
    RaycastHit frontHit;
    public float hitDifference;

    bool aerialJump;

    public CamState camState;

    /// <summary>
    /// This runs by delayed Invoke from hasJumped and picks hasCanopy if the player is already
    /// opening or deployed, otherwise freefall.
    /// </summary>
    void cameraLevelOut()
    {
        if (player.GetComponent<playerScript>().moveState == playerScript.MoveState.deployed)
        {
            camState = CamState.hasCanopy;
        }

        else if (player.GetComponent<playerScript>().moveState == playerScript.MoveState.opening)
        {
            camState = CamState.hasCanopy;
        }

        else
            camState = CamState.freefall;
    }

    /// <summary>
    /// This runs by Invoke 3.5 seconds after hasJumped; after that the aerial case frames at height
    /// -2.5 and distance 3 instead of -5 and 2.
    /// </summary>
    void aerialCamLevelOut()
    {
        aerialJump = true;
    }

    void resetTarget()
    {
        // LateUpdate overwrites the target's local position every frame with the smoothed X and Y
        // values.
        playerTarget.transform.position = player.transform.position;
        camState = CamState.onExit;
    }

    void Start()
    {
        // LateUpdate rebuilds offset before it is used, so this value is not kept.
        offset = playerTarget.transform.position - transform.position;
        // Starting values differ from the targets, so the camera eases from height -10 and
        // distance 3 toward -5 and 2.
        currentDistance = 3f;
        currentHeight = -10f;
        targetHeight = -5f;
        targetDistance = 2f;

        desiredAngleY = playerTarget.transform.eulerAngles.y;
        desiredAngleX = playerTarget.transform.eulerAngles.x;

        damping = 10f;
        smoothTime = 100f;

        smoothCamXPos = 0f;
    }

    void LateUpdate()
    {
        // drawDist 0, 1 and 2 give far planes of 3000, 2000 and 1000; any other value leaves the
        // plane as it is.
        if (setupConfigManager.instance.drawDist == 0)
        {
            Camera.main.farClipPlane = 3000;
        }

        else if (setupConfigManager.instance.drawDist == 1)
        {
            Camera.main.farClipPlane = 2000;
        }

        else if (setupConfigManager.instance.drawDist == 2)
        {
            Camera.main.farClipPlane = 1000;
        }

        frontRay = new Ray(frontWalkCube.transform.position, -Vector3.up);
        rearRay = new Ray(backWalkCube.transform.position, -Vector3.up);

        Physics.Raycast(frontRay, out frontHit);
        Physics.Raycast(rearRay, out rearHit);

        float frontDist = frontHit.distance;
        float backDist = rearHit.distance;

        // The difference is positive when the ground under the front probe is farther away. For
        // example, front 2.0 and rear 1.0 give 1.0, which sets walkingHeight to -2. At exactly
        // ±0.5 no branch matches and the last values stay.
        hitDifference = frontDist - backDist;

        if (hitDifference > -0.5f && hitDifference < 0.5f)
        {
            walkingDistance = 3;
            walkingHeight = -1;
        }

        else if (hitDifference < -0.5f)
        {
            walkingDistance = 3;
            walkingHeight = 0.5f;
        }

        else if (hitDifference > 0.5f)
        {
            walkingDistance = 3;
            walkingHeight = -2;
        }

        // The smooth time scales with frame time: smoothTime 50 at 60 fps gives about 0.83
        // seconds.
        currentHeight = Mathf.SmoothDamp(currentHeight, targetHeight, ref heightV, smoothTime * Time.deltaTime);
        currentDistance = Mathf.SmoothDamp(currentDistance, targetDistance, ref distanceV, smoothTime * Time.deltaTime);

        Camera.main.fieldOfView = 70f;

        offset = new Vector3(0f, currentHeight, currentDistance); //shifts camera by offset vector
        float currentAngleY = transform.eulerAngles.y;
        float currentAngleX = transform.eulerAngles.x;

        // LerpAngle clamps its fraction to 1. With damping 10 at 60 fps it closes about 17% of the
        // gap each frame, while damping 100 at 60 fps snaps at once.
        float yAngle = Mathf.LerpAngle(currentAngleY, desiredAngleY, damping * Time.deltaTime);
        float xAngle = Mathf.LerpAngle(currentAngleX, desiredAngleX, damping * Time.deltaTime);//not actually an x angle - just pitching cam
        
        Quaternion rotation = Quaternion.Euler(0f, yAngle, 0f);
        // The offset turns by yaw only. A negative height lifts the camera: height -5 and distance
        // 2 at yaw 0 put it 5 up and 2 back along -z.
        transform.position = playerTarget.transform.position - (rotation * offset);
        transform.LookAt(playerTarget.transform);
        // This uses values smoothed on the previous frame; the two SmoothDamps below use a fixed
        // 1-second time that does not scale with frame time.
        playerTarget.transform.localPosition = new Vector3(smoothCamXPos, smoothCamYPos, 0);

        smoothCamYPos = Mathf.SmoothDamp(smoothCamYPos, newCamYPos, ref smoothCamYPosV, 1);
        smoothCamXPos = Mathf.SmoothDamp(smoothCamXPos, newCamXPos, ref smoothCamXPosV, 1);

        if(isRagdoll == false)
        {
            if (canopyCam == false)
            {
                newCamYPos = 0;
            }

            else if (canopyCam == true)
            {
                // The canopy view raises the target toward local Y 3; hasDeployment sets
                // canopyCam.
                newCamYPos = 3;
            }
        }

        else if (isRagdoll == true)
        {
            // The ragdoll view replaces the position and look-at above, using the same offset and
            // yaw.
            transform.position = ragdollTarget.transform.position - (rotation * offset);
            transform.LookAt(ragdollTarget.transform);
        }

        switch (camState)
        {
            //end of walking
            case CamState.onExit:
                desiredAngleY = playerTarget.transform.eulerAngles.y;
                targetHeight = walkingHeight;
                targetDistance = walkingDistance;
                damping = 10f;
                smoothTime = 50f;
                newCamXPos = 0f;
                break;

            case CamState.setup:
                // The camera turns to face the player from the front and moves the target 2.2 to
                // the side.
                desiredAngleY = playerTarget.transform.eulerAngles.y - 180;
                targetHeight = -0.5f;
                targetDistance = 2.5f;
                damping = 50f;
                smoothTime = 1f;
                newCamXPos = 2.2f;
                break;

            case CamState.ski:
                desiredAngleY = playerTarget.transform.eulerAngles.y;
                targetHeight = -2f;
                targetDistance = 3.5f;
                damping = 50f;
                smoothTime = 1f;
                newCamXPos = 0f;
                break;

            case CamState.hasJumpedUnp:
                // This case leaves newCamXPos at whatever an earlier state set.
                desiredAngleY = playerTarget.transform.eulerAngles.y;
                targetHeight = -9f;
                targetDistance = 4f;
                damping = 10f;
                smoothTime = 50f;
                break;

            case CamState.hasJumped:
                desiredAngleY = playerTarget.transform.eulerAngles.y;
                targetHeight = -5f;
                targetDistance = 2f;
                damping = 5f;
                smoothTime = 30f;

                // This runs every frame while camState stays hasJumped, so the level-out is queued
                // only when none is waiting; no late call can override a newer state.
                if(setupConfigManager.instance.pcConfiguration != 1)
                {
                    if (IsInvoking("cameraLevelOut") == false && player.GetComponent<playerScript>().isSkydive == false)
                    {
                        Invoke("cameraLevelOut", 3.5f);
                    }

                    else if (IsInvoking("cameraLevelOut") == false)
                    {
                        Invoke("cameraLevelOut", 1f);
                    }
                }

                else
                {
                    camState = CamState.aerial;
                }

                // Unlike cameraLevelOut, this is queued with no IsInvoking check on each frame
                // that the state stays hasJumped.
                Invoke("aerialCamLevelOut", 3.5f);
                break;

            case CamState.freefall:
                desiredAngleY = playerTarget.transform.eulerAngles.y;
                targetHeight = -2f;
                targetDistance = 3f;
                damping = 5f;
                smoothTime = 80f;
                break;

            case CamState.aerial:
                // The camera keeps its own yaw, so it does not turn with the player.
                desiredAngleY = transform.eulerAngles.y;

                if (aerialJump == true)
                {
                    targetHeight = -2.5f;
                    targetDistance = 3f;
                }

                else
                {
                    targetHeight = -5f;
                    targetDistance = 2f;
                }

                damping = 5f;
                smoothTime = 80f;
                break;

            case CamState.track:
                desiredAngleY = playerTarget.transform.eulerAngles.y;
                // Height and distance come live from playerScript each frame.
                targetHeight = player.GetComponent<playerScript>().cameraHeight;
                targetDistance = player.GetComponent<playerScript>().cameraDistance;
                damping = 5f;
                smoothTime = 80f;
                break;

            case CamState.hasDeployment:
                desiredAngleY = playerTarget.transform.eulerAngles.y;
                targetHeight = -5f;
                targetDistance = 8f;
                damping = 5f;
                smoothTime = 80f;
                canopyCam = true;
                break;

            case CamState.hasCanopy:
                desiredAngleY = playerTarget.transform.eulerAngles.y;
                targetHeight = player.GetComponent<playerScript>().cameraHeight;
                targetDistance = player.GetComponent<playerScript>().cameraDistance;
                // At frame rates under 100 fps this damping clamps the turn fraction to 1, so the
                // camera's yaw follows the target at once.
                damping = 100f;
                smoothTime = 100f;
                break;

            case CamState.ragdoll:
                desiredAngleY = ragdollTarget.transform.eulerAngles.y;
                targetHeight = -5f;
                targetDistance = 10f;
                damping = 5f;
                smoothTime = 100f;
                break;

            case CamState.hasLanded:
                // The view sits 50 degrees off the player's heading.
                desiredAngleY = playerTarget.transform.eulerAngles.y - 50;
                targetHeight = -1f;
                targetDistance = 3f;
                damping = 10f;
                smoothTime = 200f;
                break;

            //terrain lookover
            case CamState.lookOverEdge:
                // desiredAngleY is not set here, so the last yaw is kept.
                targetHeight = -5;
                targetDistance = 0.25f;
                damping = 2;
                smoothTime = 30;
                break;
        }
    }
}
