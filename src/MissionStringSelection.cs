using UnityEngine;

public class MissionStringSelection : MonoBehaviour {
	// The chosen mission; levels count from 1.
	[System.NonSerialized]
	public static int LevelSelection=1;
}
