using UnityEngine;
using System.Collections;

public class BulletShootingLevel1_3 : MonoBehaviour {
	public TapTutorialGUIText TapTutorialGUITextScript;
	public GUIText GUITextTutorialShoot;
	public bool flagForStopBlinking=true;

	public virtual void OnMouseDown() {
		flagForStopBlinking=false;
		BulletShooting.bulletShootAlert=true;
	}

	public virtual IEnumerator blink() {
		// Shown for half a second, hidden for half a second, until the player taps to shoot.
		while(flagForStopBlinking==true){
			TapTutorialGUITextScript.GUITextTapTutorial(ConstantStrings.Tap_to_Shoot);
			yield return new WaitForSeconds(0.5f);
			GUITextTutorialShoot.enabled=false;
			yield return new WaitForSeconds(0.5f);
		}
	}
}
