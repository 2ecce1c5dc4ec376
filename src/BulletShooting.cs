/*
 * Raises a shared static shot flag when tapped; Start clears it when the script starts.
 */
using UnityEngine;

public class BulletShooting : MonoBehaviour {
	[System.NonSerialized]
	public static bool bulletShootAlert;
	public virtual void Start() {
		bulletShootAlert=false;
	}

	public virtual void OnMouseDown() {
		bulletShootAlert=true;
	}
}
