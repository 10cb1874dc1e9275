/*
 * Keeps the camera a fixed distance behind its target and a set height above it. Each frame it
 * eases the camera's yaw and height toward the target's, places it behind the target along the
 * eased yaw, and turns it to face the target.
 */
using System;
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
[Serializable]
public class SmoothFollow : MonoBehaviour {
	// The target we are following
	public Transform target;
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	/// <summary>
	/// Each frame closes damping * deltaTime of the gap, so larger values catch up faster.
	/// </summary>
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	/// <summary>
	/// Running in LateUpdate means the target has already moved this frame before the camera
	/// follows.
	/// </summary>
	public virtual void  LateUpdate (){
		// Early out if we don't have a target
		if (!target){
			return;
		}

		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// With an eased yaw of 0 and a distance of 10, the camera sits at the target's position
		// minus (0, 0, 10).
		transform.position -= currentRotation * Vector3.forward * distance;
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		// Always look at the target
		transform.LookAt (target);
	}
}
