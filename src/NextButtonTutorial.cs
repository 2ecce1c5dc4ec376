/*
 * Ends the tutorial's tap step when pressed. It stops the blink loop, hides the arrow and hand
 * hints, shows the shooting button and starts the blink coroutine on the bullet-shooting script.
 */
using UnityEngine;
using System.Collections;

public class NextButtonTutorial : MonoBehaviour {
	public GUIText GUITextTutorialNext;
	public GUITexture TutorialNextButton;
	public GUITexture RightButton;
	public GUITexture LeftButton;
	public GUITexture HandGUItexture;
	public GUITexture bulletShooting;
	public BulletShootingLevel1_3 booletShootingScript;
	[System.NonSerialized]
	public static bool flagForStopBlinking=true;
	public TapTutorialGUIText TapTutorialGUITextScript;
	public virtual void Start () {
		// The flag is static and outlives a scene load, so each Start sets it back to true.
		flagForStopBlinking=true;
	}
	
	public virtual void OnMouseDown() {
		flagForStopBlinking=false;
		RightButton.enabled=false;
		LeftButton.enabled=false;
		HandGUItexture.enabled=false;
		bulletShooting.enabled=true;
		StartCoroutine(booletShootingScript.blink());
	}
	
	public virtual IEnumerator blink() {
		// The flag is read once per pass, so a stop takes effect only after the current cycle of
		// about 1.01 s.
		while(flagForStopBlinking==true){
			TapTutorialGUITextScript.GUITextTapTutorial(ConstantStrings.Tap_to_Next);
			yield return new WaitForSeconds(0.01f);
			TutorialNextButton.enabled=true;
			GUITextTutorialNext.enabled=true;
			yield return new WaitForSeconds(0.5f);
			GUITextTutorialNext.enabled=false;
			TutorialNextButton.enabled=false;
			yield return new WaitForSeconds(0.5f);	
			GUITextTutorialNext.enabled=true;
			GUITextTutorialNext.enabled=false;
			TutorialNextButton.enabled=true;
			TutorialNextButton.enabled=false;
		}
	}
}
