/*
 * Eases the camera body between its starting local pose and one of two marker poses when this
 * trigger touches terrain or the mermaid home, and eases it back when contact ends. Each trigger
 * callback stores the offset from the start pose to the chosen marker in the shared change fields,
 * stops any running blend and starts a coroutine. Both coroutines read those offsets and the
 * shared lerpPercentage, so a reverse blend begins from wherever an interrupted one stopped
 * instead of jumping.
 */
using UnityEngine;
using System.Collections;

public class CameraCollisionController : MonoBehaviour
{
    /// <summary>
    /// Captured once in Awake. Every blend is measured from this pose.
    /// </summary>
    private Vector3 cameraOriginalPosition;
    private Vector3 cameraOriginalRotation;
    public Transform cameraBodyTransform;
    public Transform cameraBodyUpTranform;
    public Transform cameraBodyCloseUpTransform;
    private Transform playerTransform;

    /// <summary>
    /// Percentage points per second. At 300, a full sweep from 0 to 100 takes about a third of a
    /// second.
    /// </summary>
    int cameraSwitchSpeed;
    float positionX; float positionChangeX;
    float positionY; float positionChangeY;
    float positionZ; float positionChangeZ;
    float rotationX; float rotationChangeX;
    /// <summary>
    /// Blend progress, from 0 at the start pose to 100 at the marker pose, divided by 100 before
    /// each Lerp.
    /// </summary>
    float lerpPercentage;
	void Awake ()
    {
        cameraOriginalPosition = cameraBodyTransform.localPosition;
        cameraOriginalRotation = cameraBodyTransform.transform.localEulerAngles;
        cameraSwitchSpeed = 300;
        lerpPercentage = 0;
	}

    IEnumerator OnCollisionCameraSwitch()
    {
        while (lerpPercentage < 100)
        {
            // The last step can overshoot 100. Mathf.Lerp clamps t to 1, so the pose lands exactly
            // on the marker, but lerpPercentage stays above 100 and the reverse loop starts from
            // that value.
            lerpPercentage += Time.deltaTime * cameraSwitchSpeed;

            positionX = Mathf.Lerp(cameraOriginalPosition.x, cameraOriginalPosition.x + positionChangeX, lerpPercentage / 100);
            positionY = Mathf.Lerp(cameraOriginalPosition.y, cameraOriginalPosition.y + positionChangeY, lerpPercentage / 100);
            positionZ = Mathf.Lerp(cameraOriginalPosition.z, cameraOriginalPosition.z + positionChangeZ, lerpPercentage / 100);
            rotationX = Mathf.Lerp(cameraOriginalRotation.x, cameraOriginalRotation.x + rotationChangeX, lerpPercentage / 100);

            cameraBodyTransform.localPosition = new Vector3(positionX, positionY, positionZ);
            // Only the X angle is blended; Y and Z keep their current values.
            cameraBodyTransform.localEulerAngles = new Vector3(rotationX, cameraBodyTransform.localEulerAngles.y, cameraBodyTransform.localEulerAngles.z);
            // Resumes after the next physics step.
            yield return new WaitForFixedUpdate();
        }
    }

    IEnumerator OnNoCollisionCameraSwitch()
    {
        // Runs only while progress is above 0, so if no forward blend ever ran, this exits at once
        // and leaves the pose unchanged.
        while (lerpPercentage > 0)
        {
            // Undershooting below 0 is clamped by Lerp back to the original pose.
            lerpPercentage -= Time.deltaTime * cameraSwitchSpeed;

            positionX = Mathf.Lerp(cameraOriginalPosition.x, cameraOriginalPosition.x + positionChangeX, lerpPercentage / 100);
            positionY = Mathf.Lerp(cameraOriginalPosition.y, cameraOriginalPosition.y + positionChangeY, lerpPercentage / 100);
            positionZ = Mathf.Lerp(cameraOriginalPosition.z, cameraOriginalPosition.z + positionChangeZ, lerpPercentage / 100);
            rotationX = Mathf.Lerp(cameraOriginalRotation.x, cameraOriginalRotation.x + rotationChangeX, lerpPercentage / 100);

            cameraBodyTransform.localPosition = new Vector3(positionX, positionY, positionZ);
            cameraBodyTransform.localEulerAngles = new Vector3(rotationX, cameraBodyTransform.localEulerAngles.y, cameraBodyTransform.localEulerAngles.z);
            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// "Terrain" blends toward the up marker and "MermaidHome" toward the close-up marker; other
    /// tags do nothing.
    /// </summary>
    void OnTriggerEnter(Collider obj)
    {
        if (obj.CompareTag("Terrain"))
        {
            // Example: if the up marker sits 2 units above the start pose, positionChangeY is 2,
            // and at lerpPercentage 50 the body is 1 unit up.
            positionChangeX = cameraBodyUpTranform.localPosition.x - cameraOriginalPosition.x;
            positionChangeY = cameraBodyUpTranform.localPosition.y - cameraOriginalPosition.y;
            positionChangeZ = cameraBodyUpTranform.localPosition.z - cameraOriginalPosition.z;
            rotationChangeX = cameraBodyUpTranform.localEulerAngles.x - cameraOriginalRotation.x;
            // Stopping first keeps two coroutines from writing the transform at once. Progress is
            // not reset, so the new blend continues from the current value.
            StopAllCoroutines();
            StartCoroutine(OnCollisionCameraSwitch());
        }
        else if(obj.CompareTag("MermaidHome"))
        {
            positionChangeX = cameraBodyCloseUpTransform.localPosition.x - cameraOriginalPosition.x;
            positionChangeY = cameraBodyCloseUpTransform.localPosition.y - cameraOriginalPosition.y;
            positionChangeZ = cameraBodyCloseUpTransform.localPosition.z - cameraOriginalPosition.z;
            rotationChangeX = cameraBodyCloseUpTransform.localEulerAngles.x - cameraOriginalRotation.x;
            StopAllCoroutines();
            StartCoroutine(OnCollisionCameraSwitch());
        }
    }

    /// <summary>
    /// Recomputes the offsets for the tag being left, so the return blend heads back along the
    /// right marker even if another trigger changed them in the meantime.
    /// </summary>
    void OnTriggerExit(Collider obj)
    {
        if (obj.CompareTag("Terrain"))
        {
            positionChangeX = cameraBodyUpTranform.localPosition.x - cameraOriginalPosition.x;
            positionChangeY = cameraBodyUpTranform.localPosition.y - cameraOriginalPosition.y;
            positionChangeZ = cameraBodyUpTranform.localPosition.z - cameraOriginalPosition.z;
            rotationChangeX = cameraBodyUpTranform.localEulerAngles.x - cameraOriginalRotation.x;
            StopAllCoroutines();
            StartCoroutine(OnNoCollisionCameraSwitch());
        }
        else if (obj.CompareTag("MermaidHome"))
        {
            positionChangeX = cameraBodyCloseUpTransform.localPosition.x - cameraOriginalPosition.x;
            positionChangeY = cameraBodyCloseUpTransform.localPosition.y - cameraOriginalPosition.y;
            positionChangeZ = cameraBodyCloseUpTransform.localPosition.z - cameraOriginalPosition.z;
            rotationChangeX = cameraBodyCloseUpTransform.localEulerAngles.x - cameraOriginalRotation.x;
            StopAllCoroutines();
            StartCoroutine(OnNoCollisionCameraSwitch());
        }
    }
}
