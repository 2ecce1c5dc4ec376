/*
 * Shows a tutorial GUIText with the given message at a fixed offset for that message, scaled by
 * the AdjustGUI multipliers. A message other than the three ConstantStrings values changes
 * nothing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TapTutorialGUIText : MonoBehaviour
{
	public AdjustGUI AdjustGUI;
	
	public virtual void GUITextTapTutorial( string GettingText  )
	{
		if( GettingText == ConstantStrings.Tap_to_ComeOut )
		{
			// Offsets are base pixels times wmult and hmult: with wmult 2 and hmult 1.5, the
			// come-out text sits at (24, 138).
			guiText.pixelOffset = new Vector2(12 * AdjustGUI.wmult, guiText.pixelOffset.y);
			guiText.pixelOffset = new Vector2(guiText.pixelOffset.x, 92 * AdjustGUI.hmult);
			guiText.text = string.Empty + GettingText;
			guiText.enabled = true;
		}
		else if( GettingText == ConstantStrings.Tap_to_Next )
		{
			guiText.pixelOffset = new Vector2(55 * AdjustGUI.wmult, guiText.pixelOffset.y);
			guiText.pixelOffset = new Vector2(guiText.pixelOffset.x, 65 * AdjustGUI.hmult);
			guiText.text = string.Empty + GettingText;
			guiText.enabled = true;
		}
		else if( GettingText == ConstantStrings.Tap_to_Shoot )
		{
			guiText.pixelOffset = new Vector2(350 * AdjustGUI.wmult, guiText.pixelOffset.y);
			guiText.pixelOffset = new Vector2(guiText.pixelOffset.x, 88 * AdjustGUI.hmult);
			guiText.text = string.Empty + GettingText;
			guiText.enabled = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
