/*
 * Casts a ray forward from this transform every frame and keeps the result for GetHitInfo. A miss
 * leaves a default hit, not the previous frame's.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PerFrameRaycast : MonoBehaviour
{
	RaycastHit hitInfo;
	public Transform tr;
	
	public virtual void Awake()
	{
		tr = transform;
	}
	
	public virtual void Update()
	{
		hitInfo = default(RaycastHit);
		Physics.Raycast(tr.position, tr.forward, out hitInfo);
	}
	
	public virtual RaycastHit GetHitInfo()
	{
		return this.hitInfo;
	}
	
	public virtual void Main()
	{
	}
}
