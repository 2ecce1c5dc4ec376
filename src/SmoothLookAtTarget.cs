/*
 * Aims this object at target and chooses a character animation from its local yaw, driven by the
 * static comeOutFlag shared by every instance. Each frame the first spawn point turns to the
 * target. Only while comeOutFlag is set does this object slerp toward the target, with the second
 * spawn point following. While the flag is clear, the character crossfades to SITTING if it is not
 * already playing, and the yaw is set to 180.
 */
using System;
using UnityEngine;

[System.Serializable]
[UnityEngine.AddComponentMenu("Camera-Control/Smooth Look At Target")]
public class SmoothLookAtTarget : MonoBehaviour
{
	public Transform target;
	public float damping;
	public bool smooth;
	public Transform characterTransform;
	public SpawnPointLookAt SpawnPointLookAtScript;
	public SpawnPointLookAt SpawnPointLookAtScript1;
	public SpawnPointLookAt SpawnPointLookAtScript2;
	[System.NonSerialized]
	public static bool comeOutFlag;
	
	public SmoothLookAtTarget()
	{
		damping = 4f;
		smooth = true;
	}
	
	static SmoothLookAtTarget()
	{
	}
	
	public virtual void LateUpdate()
	{
		if( target )
		{
			SpawnPointLookAtScript.SpawnTargetting(target);
			Quaternion rotation;
			rotation = Quaternion.LookRotation(target.position - transform.position);
			if( smooth )
			{
				if( comeOutFlag )
				{
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
					SpawnPointLookAtScript1.SpawnTargetting(target);
				}
				// The yaw quadrant picks the clip: 0 to 90 gives ANIM04 unless FIRE_2 plays, and
				// 90 to 180, 180 to 270 and 270 to 360 give ANIM01, ANIM02 and ANIM03 unless
				// FIRE_1 plays. For example, yaw 120 crossfades ANIM01. The bounds are strict, so
				// a yaw of exactly 0, 90, 180 or 270 matches none of the quadrant branches.
				if( transform.localRotation.eulerAngles.y > 0 && transform.localRotation.eulerAngles.y < 90 && !(characterTransform.animation.IsPlaying("FIRE_2")) && comeOutFlag )
				{
					characterTransform.animation.CrossFade("ANIM04");
				}
				else if( transform.localRotation.eulerAngles.y > 90 && transform.localRotation.eulerAngles.y < 180 && !(characterTransform.animation.IsPlaying("FIRE_1")) && comeOutFlag )
				{
					characterTransform.animation.CrossFade("ANIM01");
				}
				else if( transform.localRotation.eulerAngles.y > 180 && transform.localRotation.eulerAngles.y < 270 && !(characterTransform.animation.IsPlaying("FIRE_1")) && comeOutFlag )
				{
					characterTransform.animation.CrossFade("ANIM02");
				}
				else if( transform.localRotation.eulerAngles.y > 270 && transform.localRotation.eulerAngles.y < 360 && !(characterTransform.animation.IsPlaying("FIRE_1")) && comeOutFlag )
				{
					characterTransform.animation.CrossFade("ANIM03");
				}
				else if( !(characterTransform.animation.IsPlaying("SITTING")) && !comeOutFlag )
				{
					characterTransform.animation.CrossFade("SITTING");
					Vector3 angles = transform.localRotation.eulerAngles;
					angles.y = 180;
					transform.localRotation = Quaternion.Euler(angles);
				}
			}
			else
			{
				transform.LookAt(target);
			}
		}
	}
	
	public virtual void Start()
	{
		if( GetComponent("Rigidbody") )
		{
			rigidbody.freezeRotation = true;
		}
		// Clearing the static flag here means LateUpdate starts in the sitting branch.
		comeOutFlag = false;
	}
	
	public virtual void Main()
	{
	}
}
