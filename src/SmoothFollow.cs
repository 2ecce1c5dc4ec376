/*
 * Keeps the camera at a fixed horizontal distance from the target, damping yaw and height
 * separately, then looks at the target. It runs in LateUpdate, so the target has already moved
 * this frame.
 */
using System;
using UnityEngine;

[System.Serializable]
[UnityEngine.AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;
	public float wantedRotationAngle;
	public float wantedHeight;
	public float currentRotationAngle;
	public float currentHeight;
	public Quaternion currentRotation;
	
	public SmoothFollow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}
	
	public virtual void Start()
	{
		print("camera smooth" + transform.name);
	}
	
	public virtual void Active()
	{
		Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
	}
	
	public virtual void LateUpdate()
	{
		if( !(target) )
		{
			return ;
		}
		// Adding 180 degrees flips the offset: with target yaw 0 the wanted yaw is 180, its
		// forward is (0,0,-1), and subtracting that times 10 puts the camera 10 units along the
		// target's own forward, looking back at it.
		wantedRotationAngle = target.eulerAngles.y + 180f;
		wantedHeight = target.position.y + this.height;
		currentRotationAngle = transform.eulerAngles.y;
		currentHeight = transform.position.y;
		// LerpAngle takes the short way round: easing from 350 to 10 passes through 0, not back
		// through 180.
		currentRotationAngle = Mathf.LerpAngle( currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime );
		// With heightDamping 2 at 60 fps, each frame closes about a thirtieth of the height gap.
		currentHeight = Mathf.Lerp( currentHeight, wantedHeight, heightDamping * Time.deltaTime );
		currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		// Moves back from the target along the rotated forward axis by distance; height is then
		// replaced separately so it damps on its own.
		transform.position -= currentRotation * Vector3.forward * distance;
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
	}
	
	public virtual void Main()
	{
	}
}
