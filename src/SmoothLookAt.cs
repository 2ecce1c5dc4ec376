/*
 * Turns this object toward target in each LateUpdate. It either snaps with LookAt or eases a
 * damping-times-deltaTime share of the way.
 */
using System;
using UnityEngine;

[System.Serializable]
[UnityEngine.AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
	public Transform target;
	public float damping;
	public bool smooth;
	
	public SmoothLookAt()
	{
		damping = 0.8f;
		smooth = true;
	}
	
	public virtual void LateUpdate()
	{
		if( target )
		{
			if( smooth )
			{
				Quaternion rotation;
				rotation = Quaternion.LookRotation(target.position - transform.position);
				// At damping 0.8 and 60 fps, each frame closes about 1.3 percent of the remaining
				// angle.
				transform.rotation = Quaternion.Lerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
			{
				transform.LookAt(target);
			}
		}
	}
	
	public virtual void Start()
	{
		// A rigidbody's rotation is frozen so physics does not turn the object against the
		// scripted rotation.
		if( GetComponent("Rigidbody") )
		{
			rigidbody.freezeRotation = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
