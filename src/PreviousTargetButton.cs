/*
 * A GUI button that steps the target index held by a NextTargetButton back by one and aims both
 * look-at scripts at that person. Pressing it shows the glow texture and plays a sound; releasing
 * it restores the texture saved at Start.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PreviousTargetButton : MonoBehaviour
{
	public SmoothLookAtTarget SmoothLookAtTargetScript;
	public SmoothLookAt SmoothLookAtScript;
	public NextTargetButton NextTargetButtonScript;
	Texture2D textureNormal;
	public Texture2D textureGlow;
	
	public virtual void Start()
	{
		textureNormal = (Texture2D)guiTexture.texture;
	}
	
	public virtual void OnMouseUp()
	{
		guiTexture.texture = textureNormal;
		// The index is decremented and then clamped at 0: an index of 2 becomes 1, while 0 becomes
		// -1 and is reset to 0.
		if( NextTargetButtonScript.TargetedPerson >= 0 )
		{
			NextTargetButtonScript.TargetedPerson = NextTargetButtonScript.TargetedPerson - 1;
			if( NextTargetButtonScript.TargetedPerson < 0 )
			{
				NextTargetButtonScript.TargetedPerson = 0;
			}
		}
		SmoothLookAtTargetScript.target = NextTargetButtonScript.PersonTargets[NextTargetButtonScript.TargetedPerson];
		SmoothLookAtScript.target = NextTargetButtonScript.PersonTargets[NextTargetButtonScript.TargetedPerson];
	}
	
	public virtual void OnMouseDown()
	{
		AudioController.audioControlling.ControllingAudio(3);
		guiTexture.texture = textureGlow;
	}
	
	public virtual void Main()
	{
	}
}
