/*
 * Turns this transform to face whatever transform SpawnTargetting is given.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SpawnPointLookAt : MonoBehaviour
{
	
	public virtual void SpawnTargetting( Transform targetSpawn  )
	{
		transform.LookAt(targetSpawn);
	}
	
	public virtual void Main()
	{
	}
}
