/*
 * On the first entry of a bullet-tagged collider, emits glass particles, plays a sound, swaps in
 * the broken material and makes the collider solid. Clearing OneTimeBreak stops later bullets from
 * repeating this.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TelephoneBreak : MonoBehaviour
{
	public Material glassBreak;
	public GameObject PersonIsTrigger;
	public bool OneTimeBreak;
	public ParticleEmitter GlassBreak;
	
	public TelephoneBreak()
	{
		OneTimeBreak = true;
	}
	
	public virtual void OnTriggerEnter( Collider hit  )
	{
		if( hit.gameObject.tag == "bullet" && OneTimeBreak )
		{
			OneTimeBreak = false;
			GlassBreak.emit = true;
			AudioController.audioControlling.ControllingAudio(8);
			gameObject.renderer.material = glassBreak;
			gameObject.collider.isTrigger = false;
			print("glass break");
		}
	}
	
	public virtual void Main()
	{
	}
}
