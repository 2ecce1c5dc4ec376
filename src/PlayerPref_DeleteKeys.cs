/*
 * Erases all saved PlayerPrefs on Awake when DeleteKeys is ticked.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PlayerPref_DeleteKeys : MonoBehaviour
{
	public bool DeleteKeys;
	
	public virtual void Awake()
	{
		if( DeleteKeys )
		{
			PlayerPrefs.DeleteAll();
		}
	}
	
	public virtual void Main()
	{
	}
}
