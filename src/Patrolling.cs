/*
 * When a particle hits an object tagged PersonsKill, stops that object's animation, plays an audio
 * cue and activates each RagdollActivate entry whose tag equals the hit object's name. Each
 * activation also starts check. After givingTime, check scans every ragdoll and updates
 * checkingBlast and FlagForLevelLexture.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Patrolling : MonoBehaviour
{
	public GameObject[] RagdollActivate;
	public bool FlagForRunningScript;
	public bool gameObjectChecking;
	public bool FlagForLevelLexture;
	public bool checkingBlast;
	public float givingTime;
	
	public Patrolling()
	{
		checkingBlast = true;
	}
	
	public virtual void OnParticleCollision( GameObject hit  )
	{
		if( hit.gameObject.tag == "PersonsKill" )
		{
			hit.gameObject.animation.Stop();
			AudioController.audioControlling.ControllingAudio(1);
			for( int i = 0; i < RagdollActivate.Length; i++ )
			{
				// The match compares the hit object's name with the entry's tag, so several
				// entries can match and each one starts its own check.
				if( hit.gameObject.name == RagdollActivate[i].gameObject.tag )
				{
					RagdollActivate[i].gameObject.SetActive(true);
					StartCoroutine( check() );
				}
			}
		}
	}
	
	public virtual System.Collections.IEnumerator check()
	{
		yield return new WaitForSeconds(givingTime);
		print("starting");
		for( int i = 0; i < RagdollActivate.Length; i++ )
		{
			// Any active ragdoll clears checkingBlast and any inactive one sets
			// FlagForLevelLexture, so both can change in the same pass.
			if( RagdollActivate[i].gameObject.activeInHierarchy )
			{
				checkingBlast = false;
				print("ragDoll is open = " + RagdollActivate[i].transform.parent.name);
			}
			else
			{
				FlagForLevelLexture = true;
				print("flag..." + FlagForLevelLexture);
				print("ragDoll is Notopen = " + RagdollActivate[i].transform.parent.name);
			}
		}
	}
	
	public virtual System.Collections.IEnumerator delay()
	{
		yield return new WaitForSeconds(1);
	}
	
	public virtual void Main()
	{
	}
}
