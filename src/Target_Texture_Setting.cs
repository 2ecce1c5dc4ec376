/*
 * Sets the target GUI texture from the array entry for the selected level, then removes this
 * component.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Target_Texture_Setting : MonoBehaviour
{
	public Texture2D[] Target_Texture_Array;
	public GUITexture Target_GUITexture;
	
	public virtual void Start()
	{
		// Levels count from 1, so level 1 uses element 0.
		Target_GUITexture.texture = Target_Texture_Array[MissionStringSelection.LevelSelection - 1];
		Destroy(this);
	}
	
	public virtual void Main()
	{
	}
}
