/*
 * On entering a ChangeFOV trigger, plays an audio cue, shows the come-out and previous buttons,
 * and shows the next button according to flagForNextButton. From then on it eases the main
 * camera's field of view toward fieldofview every frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class OnEnterChangeFOV : MonoBehaviour
{
	public int fieldofview;
	public Transform cameraFOV;
	public bool makingLerp;
	public GUITexture comeOutButton;
	public GUITexture PreviousButton;
	public GUITexture NextTargetButton;
	public bool flagForNextButton;
	[System.NonSerialized]
	public static bool NextColorFlag;
	
	public OnEnterChangeFOV()
	{
		fieldofview = 50;
		flagForNextButton = true;
	}
	
	static OnEnterChangeFOV()
	{
	}
	
	public virtual void Start()
	{
		// NextColorFlag is static, so every instance shares it; Start clears it and a trigger
		// entry sets it.
		NextColorFlag = false;
	}
	
	public virtual void OnTriggerEnter( Collider hit  )
	{
		if( hit.gameObject.tag == "ChangeFOV" )
		{
			AudioController.audioControlling.ControllingAudio(2);
			comeOutButton.enabled = true;
			this.NextTargetButton.enabled = flagForNextButton;
			PreviousButton.enabled = true;
			makingLerp = true;
			NextColorFlag = true;
		}
	}
	
	public virtual void Update()
	{
		if( makingLerp )
		{
			// Each frame closes a deltaTime share of the remaining gap: at 60 fps, easing from 60
			// to 50 moves about 0.17 degrees, so it approaches the target without overshooting.
			Camera.main.fieldOfView = Mathf.Lerp( Camera.main.fieldOfView, fieldofview, 1f * Time.deltaTime );
		}
	}
	
	public virtual void Main()
	{
	}
}
