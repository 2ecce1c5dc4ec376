/*
 * Holds two static strings, shared across the game, for the reason a mission was completed or
 * failed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class StaticVariables : MonoBehaviour
{
	[System.NonSerialized]
	public static string Mission_Complete_Reason;
	[System.NonSerialized]
	public static string Mission_Failed_Reason;
	
	public virtual void Main()
	{
	}
}
