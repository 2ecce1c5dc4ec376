using UnityEngine;

public class ComeOutMouseListnerLevel1_2 : MonoBehaviour {
	[System.NonSerialized]
	public static bool flagForStopBlinking=true;
	public virtual void Start() {
		flagForStopBlinking=true;
	}

	// Stops the come-out prompt and lets the sniper come out.
	public virtual void OnMouseDown() {
		flagForStopBlinking=false;
		SmoothLookAtTarget.comeOutFlag=true;
	}
}
