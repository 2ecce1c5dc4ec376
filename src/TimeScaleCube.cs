/*
 * Entering a ChangeFOV trigger starts the come-out tutorial blinking, and leaving it slows the
 * game to a time scale of 0.3. The blink loop runs while the static
 * ComeOutMouseListnerLevel1_2.flagForStopBlinking stays true. Each pass shows the text and icon
 * for half a second, then hides them for half a second.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TimeScaleCube : MonoBehaviour
{
	public GUITexture Aim;
	public GUIText GuiTextTouch;
	public GUITexture ComeOutButton;
	public GUITexture ComeOutTutorial;
	public TapTutorialGUIText TapTutorialGUITextScript;
	
	public virtual void OnTriggerEnter( Collider hit  )
	{
		if( hit.gameObject.tag == "ChangeFOV" )
		{
			StartCoroutine( blink() );
		}
	}
	
	public virtual void OnTriggerExit( Collider hit  )
	{
		if( hit.gameObject.tag == "ChangeFOV" )
		{
			// WaitForSeconds follows scaled time, so at 0.3 each half-second wait in blink lasts
			// about 1.7 real seconds.
			Time.timeScale = 0.3f;
		}
	}
	
	public virtual System.Collections.IEnumerator blink()
	{
		while( ComeOutMouseListnerLevel1_2.flagForStopBlinking )
		{
			TapTutorialGUITextScript.GUITextTapTutorial(ConstantStrings.Tap_to_ComeOut);
			GuiTextTouch.enabled = true;
			ComeOutTutorial.enabled = true;
			yield return new WaitForSeconds(0.5f);
			GuiTextTouch.enabled = false;
			ComeOutTutorial.enabled = false;
			yield return new WaitForSeconds(0.5f);
			GuiTextTouch.enabled = true;
			GuiTextTouch.enabled = false;
			ComeOutTutorial.enabled = true;
			ComeOutTutorial.enabled = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
