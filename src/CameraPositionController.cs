//Manages the player camera
using UnityEngine;
using System.Collections;

/// <summary>
/// Switches Camera.main between the follow camera and fixed anchors found among the player's
/// children by name.
/// </summary>
public class CameraPositionController : MonoBehaviour
{
    //Player hierarchy contains two cameras
    //First is the default camera positioned at top back
    //Second positioned at front, is set when the player enters one of the whales to see what's ahead of it
    SmoothFollow smoothFollow;
    private Transform player;
    private Transform originalCamera;
    private Transform mermaidFrontCamera;
    const string originalCameraPos = "EmptyBody";
    const string frontCameraPos = "FrontCameraPos";

    /// <summary>
    /// Expects an object tagged "Player" with children named exactly "EmptyBody" and
    /// "FrontCameraPos"; if either is missing its field stays null.
    /// </summary>
    void Start()
    {
        smoothFollow = Camera.main.GetComponent<SmoothFollow>();
        player = GameObject.FindWithTag("Player").transform;
        for (int i = 0; i < player.childCount; i++)
        {
            if (player.GetChild(i).name.Equals(originalCameraPos))
            {
                originalCamera = player.GetChild(i);
            }
            else if (player.GetChild(i).name.Equals(frontCameraPos))
            {
                mermaidFrontCamera = player.GetChild(i);
            }
        }
    }

    public void SetFrontCamera()
    {
        // SmoothFollow is turned off first so it does not pull the camera away from the front
        // anchor in the next frame.
        smoothFollow.enabled = false;
        Camera.main.transform.position = mermaidFrontCamera.transform.position;
        Camera.main.transform.rotation = mermaidFrontCamera.transform.rotation;
    }
    //lerps from front camera to top back position
    public IEnumerator SetWhaleCamera()
    {
        float lerpPercentage = 0;
        // Moves the anchor 2 units up and 14 units back along local Z over about a third of a
        // second.
        float changeYAxis = 2; float changeZAxis = 14;
        float cameraSwitchSpeed = 300;
        float positionY = 0; float positionZ = 0;
        // The offset is relative to the anchor's position at call time, so each call moves it a
        // further 2 up and 14 back.
        Vector3 cameraOriginalPosition = originalCamera.localPosition;

        while (lerpPercentage < 100)
        {
            lerpPercentage += Time.deltaTime * cameraSwitchSpeed;

            positionY = Mathf.Lerp(cameraOriginalPosition.y, cameraOriginalPosition.y + changeYAxis, lerpPercentage / 100);
            positionZ = Mathf.Lerp(cameraOriginalPosition.z, cameraOriginalPosition.z - changeZAxis, lerpPercentage / 100);

            originalCamera.localPosition = new Vector3(originalCamera.localPosition.x, positionY, positionZ);
            yield return new WaitForFixedUpdate();
        }
    }

    //resets camera positon from top back to front camera position
    public IEnumerator ResetWhaleCamera()
    {
        // Counts down from 100 to the position SetWhaleCamera started from, 2 below and 14 ahead.
        float lerpPercentage = 100;
        float changeYAxis = 2; float changeZAxis = 14;
        float cameraSwitchSpeed = 300;
        float positionY = 0; float positionZ = 0;
        Vector3 cameraOriginalPosition = originalCamera.localPosition - new Vector3(0, changeYAxis, -changeZAxis);

        while (lerpPercentage > 0)
        {
            lerpPercentage -= Time.deltaTime * cameraSwitchSpeed;

            positionY = Mathf.Lerp(cameraOriginalPosition.y, cameraOriginalPosition.y + changeYAxis, lerpPercentage / 100);
            positionZ = Mathf.Lerp(cameraOriginalPosition.z, cameraOriginalPosition.z - changeZAxis, lerpPercentage / 100);

            originalCamera.localPosition = new Vector3(originalCamera.localPosition.x, positionY, positionZ);
            yield return new WaitForFixedUpdate();
        }
    }

    public void ResetCamera()
    {
        // Snaps Camera.main to the anchor before SmoothFollow takes over again.
        smoothFollow.enabled = true;
        Camera.main.transform.position = originalCamera.transform.position;
        Camera.main.transform.rotation = originalCamera.transform.rotation;
    }
}
