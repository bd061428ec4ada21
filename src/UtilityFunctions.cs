/*
 * Static helpers for rotation and number mapping: an Euler difference wrapped into -180..180 on
 * each axis, linear rescaling between two ranges, and smoothed per-frame turning toward a target.
 */
using UnityEngine;
public class UtilityFunctions : MonoBehaviour {

	public static Vector3 eulerAnglesBetween(Quaternion from, Quaternion to){
		// Each axis is wrapped once; for example, to 350 and from 10 gives 340, which becomes -20.
		Vector3 result = to.eulerAngles - from.eulerAngles;
		if (result.x>180f) {
			result.x-=360f;
		} else if (result.x<-180f) {
			result.x+=360f;
		}
		if (result.y>180f) {
			result.y-=360f;
		} else if (result.y<-180f) {
			result.y+=360f;
		}
		if (result.z>180f) {
			result.z-=360f;
		} else if (result.z<-180f) {
			result.z+=360f;
		}
		return result;
	}

	public static float scale(float OldMin, float OldMax, float NewMin, float NewMax,float OldValue){
		float OldRange = (OldMax - OldMin);  
		float NewRange = (NewMax - NewMin);  
		// For example, 5 in 0..10 maps to 150 in 100..200. If OldMin equals OldMax, this divides
		// by zero.
		return (((OldValue - OldMin) * NewRange) / OldRange) + NewMin;
	}

	public static void lookAtTarget(Transform obj, Transform target, float rotateSpeed){
		Quaternion targetRot = Quaternion.LookRotation(target.position-obj.position);
		// Dropping roll keeps the object upright. Slerp clamps deltaTime times speed to 1, so
		// large values snap straight to the target.
		targetRot = Quaternion.Euler(targetRot.eulerAngles.x, targetRot.eulerAngles.y, 0);
		obj.rotation = Quaternion.Slerp(obj.rotation, targetRot, Time.deltaTime * rotateSpeed);
	}

	public static void lookAtTargetHorizontal(Transform obj, Transform target, float rotateSpeed){
		Quaternion targetRot = Quaternion.LookRotation(target.position-obj.position);
		// Only yaw is kept, so the object turns around the vertical axis alone.
		targetRot = Quaternion.Euler(0, targetRot.eulerAngles.y, 0);
		obj.rotation = Quaternion.Slerp(obj.rotation, targetRot, Time.deltaTime * rotateSpeed);
	}

}
