using UnityEngine;

public class ComeOutMouseListnerLevel1_3 : MonoBehaviour {
	public bool flagForStopBlinking=true;
	public NextButtonTutorial NextButtonTutorialScript;

	// Stops the come-out prompt, lets the sniper come out and starts the "tap to next" prompt.
	public virtual void OnMouseDown() {
		flagForStopBlinking=false;
		SmoothLookAtTarget.comeOutFlag=true;
		StartCoroutine(NextButtonTutorialScript.blink());
	}
}
