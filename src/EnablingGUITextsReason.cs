using UnityEngine;

public class EnablingGUITextsReason : MonoBehaviour {
	/// <summary>
	/// Sets this object's GUIText to the given line and shows it.
	/// </summary>
	public virtual void GettingGUITextParameter (string GettingText){

		// this is reason text rendering
		this.guiText.text=""+GettingText;
		this.guiText.enabled=true;		 
	}
}
