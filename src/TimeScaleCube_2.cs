/*
 * Entering a ChangeFOV trigger starts the come-out tutorial blinking, and leaving it slows time to
 * 0.3. The blink continues while the assigned ComeOutMouseListnerLevel1_3 instance keeps
 * flagForStopBlinking true.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TimeScaleCube_2 : MonoBehaviour
{
	public GUITexture Aim;
	public GUIText GuiTextTouch;
	public GUITexture ComeOutButton;
	public GUITexture ComeOutTutorial;
	public ComeOutMouseListnerLevel1_3 ComeOutMouseListnerScript;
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
			Time.timeScale = 0.3f;
		}
	}
	
	public virtual System.Collections.IEnumerator blink()
	{
		// The flag is checked once per cycle of two half-second waits, so blinking stops within
		// about one scaled second after it clears. Each trigger entry starts another coroutine, so
		// repeated entries blink in parallel.
		while( ComeOutMouseListnerScript.flagForStopBlinking )
		{
			TapTutorialGUITextScript.GUITextTapTutorial(ConstantStrings.Tap_to_ComeOut);
			GuiTextTouch.enabled = true;
			ComeOutTutorial.enabled = true;
			yield return new WaitForSeconds(0.5f);
			GuiTextTouch.enabled = false;
			ComeOutTutorial.enabled = false;
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	public virtual void Main()
	{
	}
}
