/*
 * Blows up a drum on its first bullet hit: it hides the drum and starts fire, smoke, sound and
 * animation, and 0.1 s later adds the shockwave, blast surface and box tint, while Update eases
 * the main camera's field of view toward fieldofview.
 */
using UnityEngine;
using System.Collections;

public class DrumBlast : MonoBehaviour
{
	public Renderer Drum;
	public Renderer BoxUnderDrum;
	public GameObject BlastSurface;
	public GameObject DrumAnimation;
	public ParticleEmitter FireExplosion;
	public ParticleEmitter BigShockWave;
	public ParticleEmitter smoke;
	public bool makingLerp;
	public Transform cameraFOV;
	public int fieldofview;
	public bool bulletFlag;
	
	public DrumBlast() {
		bulletFlag=true;
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(makingLerp==true)
		{
			Camera.main.fieldOfView= Mathf.Lerp(Camera.main.fieldOfView,fieldofview,2.5f*Time.deltaTime);
		}
	}
	public virtual IEnumerator OnTriggerEnter(Collider hit){
		if(hit.gameObject.tag=="bullet"&&bulletFlag==true)
		{
			// Cleared before the wait so bullets arriving during the 0.1 s pause cannot restart
			// the blast.
			bulletFlag=false;
			makingLerp=true;	
			Drum.renderer.enabled = false;
			FireExplosion.emit=true;
		  	AudioController.audioControlling.ControllingAudio(6);	
			DrumAnimation.SetActive(true);
			smoke.emit=true;
			DrumAnimation.animation.Play();
			yield return new WaitForSeconds(0.1f);
			BigShockWave.emit=true;
			BlastSurface.SetActive(true);
			Color blastColor = new Color(0.1f,0.25f,0.15f,10);
		   	BoxUnderDrum.renderer.material.color= blastColor;
		}
	}
}
