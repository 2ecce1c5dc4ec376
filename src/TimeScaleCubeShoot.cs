/*
 * On leaving a ChangeFOV trigger while the aim is shown, shows the come-out tutorial and flashes
 * the touch text once. If BulletShooting.bulletShootAlert is set, both are hidden instead, and
 * flagForNotBlink is turned off for this and later exits.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TimeScaleCubeShoot : MonoBehaviour
{
	public GUITexture Aim;
	public GUIText GuiTextTouch;
	public GUITexture ComeOutTutorial;
	public bool flagForNotBlink;
	
	public TimeScaleCubeShoot()
	{
		flagForNotBlink = true;
	}
	
	public virtual void OnTriggerExit( Collider hit  )
	{
		if( hit.gameObject.tag == "ChangeFOV" && Aim.enabled )
		{
			ComeOutTutorial.enabled = true;
			if( BulletShooting.bulletShootAlert )
			{
				print("Iam alert");
				ComeOutTutorial.enabled = false;
				GuiTextTouch.enabled = false;
				ComeOutTutorial.enabled = false;
				print("Iam alert2");
				flagForNotBlink = false;
			}
			if( flagForNotBlink )
			{
				print("how d");
				StartCoroutine( EnablingGUIText() );
			}
		}
	}
	
	public virtual System.Collections.IEnumerator EnablingGUIText()
	{
		print("how d");
		GuiTextTouch.enabled = true;
		// The wait is only 0.01 scaled seconds, so the text stays on for about a frame.
		yield return new WaitForSeconds(0.01f);
		GuiTextTouch.enabled = false;
	}
	
	public virtual void Main()
	{
	}
}
