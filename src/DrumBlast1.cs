/*
 * Runs a tanker's explosion once, on the first bullet-tagged collider entering its trigger. Fire,
 * sparks and sound 6 start at once, and 0.1 s later the body, four tyres and two logos all take
 * the same dark tint. From then on, Update keeps easing the main camera's field of view toward
 * fieldofview.
 */
using UnityEngine;
using System.Collections;

public class DrumBlast1 : MonoBehaviour
{

	public Renderer TankerBody;
	public Renderer Tyre1;
	public Renderer Tyre2;
	public Renderer Tyre3;
	public Renderer Tyre4;
	public Renderer Logo1;
	public Renderer Logo2;
	public ParticleEmitter FireExplosion;
	public ParticleEmitter Sparks;
	
	public bool makingLerp;
	
	public Transform cameraFOV;
	public int fieldofview;
	public bool bulletFlag;
	
	public DrumBlast1() {
		bulletFlag=true;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(makingLerp==true)
		{
			// Each frame closes 2.5*deltaTime of the remaining gap, about 4% at 60 fps, so the
			// change slows as it nears the target.
			Camera.main.fieldOfView= Mathf.Lerp(Camera.main.fieldOfView,fieldofview,2.5f*Time.deltaTime);
		}
	}
	public virtual IEnumerator OnTriggerEnter(Collider hit){
		if(hit.gameObject.tag=="bullet"&&bulletFlag==true)
		{
			bulletFlag=false;
			makingLerp=true;	
			FireExplosion.emit=true;
		  	AudioController.audioControlling.ControllingAudio(6);	
			Sparks.emit=true;
			yield return new WaitForSeconds(0.1f);
			Color blastColor = new Color(0.1f,0.25f,0.15f,10);
		   	TankerBody.renderer.material.color= blastColor;
			Tyre1.renderer.material.color= blastColor;
			Tyre2.renderer.material.color= blastColor;
			Tyre3.renderer.material.color= blastColor;
			Tyre4.renderer.material.color= blastColor;
			Logo1.renderer.material.color= blastColor;
			Logo2.renderer.material.color= blastColor;
		}
	}
}
