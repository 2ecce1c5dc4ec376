/*
 * Steps forward through PersonTargets. A press shows the glow, plays sound 3 and raises the static
 * NextFlag that is read elsewhere; a release restores the normal texture and points both look-at
 * scripts at the next target.
 */
using UnityEngine;

public class NextTargetButton : MonoBehaviour {
	public SmoothLookAtTarget SmoothLookAtTargetScript;
	public SmoothLookAt SmoothLookAtScript; 
	public Transform[] PersonTargets;
	public int TargetedPerson;
	[System.NonSerialized]
	public static bool NextFlag;
	private Texture2D textureNormal;
	public Texture2D textureGlow;
	public virtual void Start () {
	textureNormal=(Texture2D)this.guiTexture.texture;
	NextFlag=false;
	}

	public virtual void OnMouseUp() {
	this.guiTexture.texture=textureNormal;
		// Stops at the last index: with three targets, 1 moves to 2, and a press at 2 changes
		// nothing.
		if(TargetedPerson<PersonTargets.Length-1){
		TargetedPerson=TargetedPerson+1;
			if(TargetedPerson==PersonTargets.Length-1){		
				TargetedPerson=PersonTargets.Length-1;
			}		
			SmoothLookAtTargetScript.target=PersonTargets[TargetedPerson];
			SmoothLookAtScript.target=PersonTargets[TargetedPerson];
		}
	}
	public virtual void OnMouseDown() {
	AudioController.audioControlling.ControllingAudio(3);
	this.guiTexture.texture=textureGlow;
		NextFlag=true;
	}
}
