/*
 * A GUI button that glows and plays a sound when pressed. On release it restores its normal
 * texture, shows the loading screen and text, and loads the level numbered by
 * MissionStringSelection.LevelSelection.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Start_Mission : MonoBehaviour
{
	public GUITexture LoadingScreen;
	public GUIText LoadingGUIText;
	Texture2D textureNormal;
	public Texture2D textureGlow;
	
	public virtual void Start()
	{
		textureNormal = (Texture2D)guiTexture.texture;
	}
	
	public virtual void OnMouseUp()
	{
		guiTexture.texture = textureNormal;
		LoadingScreen.enabled = true;
		LoadingGUIText.enabled = true;
		Application.LoadLevel(MissionStringSelection.LevelSelection);
	}
	
	public virtual void OnMouseDown()
	{
		AudioController.audioControlling.ControllingAudio(4);
		guiTexture.texture = textureGlow;
	}
	
	public virtual void Main()
	{
	}
}
