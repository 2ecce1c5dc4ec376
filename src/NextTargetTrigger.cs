/*
 * When a collider tagged ChangeFOV enters this trigger, both look-at scripts are pointed at the
 * person at index TargetedPerson. This happens only if that index is below the length of
 * PersonTargets.
 */
using System;
using UnityEngine;

[System.Serializable]
public class NextTargetTrigger : MonoBehaviour
{
	public SmoothLookAtTarget SmoothLookAtTargetScript;
	public SmoothLookAt SmoothLookAtScript;
	public Transform[] PersonTargets;
	public int TargetedPerson;
	
	public virtual void OnTriggerEnter( Collider hit  )
	{
		if( hit.gameObject.tag == "ChangeFOV" && TargetedPerson < PersonTargets.Length )
		{
			SmoothLookAtTargetScript.target = PersonTargets[TargetedPerson];
			SmoothLookAtScript.target = PersonTargets[TargetedPerson];
		}
	}
	
	public virtual void Main()
	{
	}
}
