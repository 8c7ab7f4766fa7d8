/*
 * Offers static rotation and range-mapping helpers that callers reach through the class name, even
 * though the class derives from MonoBehaviour. The turning helpers slerp only a Time.deltaTime ×
 * rotateSpeed fraction of the way per call, so a turn completes over repeated per-frame calls.
 */
using UnityEngine;

/// <summary>
/// Global functions container
/// </summary>
public class UtilityFunctions: MonoBehaviour
{
	public static Vector3 eulerAnglesBetween (Quaternion from, Quaternion to) { 
		Vector3 newRotation = to.eulerAngles-from.eulerAngles;
		// Wraps each axis into -180 to 180 for the shorter turn: from 350 to 10 degrees the raw
		// difference is -340, and adding 360 gives 20.
		if (newRotation.x > 180)
			newRotation.x -= 360;
		else if (newRotation.x < -180)
			newRotation.x += 360;
		
		if (newRotation.y>180)
			newRotation.y-=360;
		else if (newRotation.y<-180)
			newRotation.y+=360;

		if (newRotation.z>180)
			newRotation.z-=360;
		else if (newRotation.z<-180)
			newRotation.z+=360;
		
		return newRotation;
	}
	
	public static float scale ( float OldMin, float OldMax, float NewMin, float NewMax, float OldValue ) {
		float OldRange = (OldMax - OldMin);	
		float NewRange = (NewMax - NewMin);  
		// Linear remap, e.g. scale(0, 10, 0, 100, 5) returns 50; values outside the old range
		// extrapolate, and OldMax equal to OldMin divides by zero, giving infinity or NaN.
		float NewValue = (((OldValue - OldMin) * NewRange) / OldRange) + NewMin;
		return (NewValue);
	}	

	public static void lookAtTarget(Transform obj, Transform target, float rotateSpeed)
	{
		Quaternion newRot; 
		newRot = Quaternion.LookRotation(target.position - obj.position);  
		newRot = Quaternion.Euler(newRot.eulerAngles.x, newRot.eulerAngles.y, 0);
		obj.rotation = Quaternion.Slerp(obj.rotation, newRot, Time.deltaTime * rotateSpeed);

	}
	public static void lookAtTargetHorizontal(Transform obj, Transform target, float rotateSpeed)
	{
		Quaternion newRot; 
		newRot = Quaternion.LookRotation(target.position - obj.position);  
		newRot = Quaternion.Euler(0, newRot.eulerAngles.y, 0);
		obj.rotation = Quaternion.Slerp(obj.rotation, newRot, Time.deltaTime * rotateSpeed);
	}
}
