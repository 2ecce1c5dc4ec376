/*
 * Back button: pressing shows the glow texture and plays sound 3, and releasing restores the
 * texture cached in Start and loads FirstScreen.
 */
using UnityEngine;

public class Help_Back_Button : MonoBehaviour {
	private Texture2D textureNormal;
	public Texture2D textureGlow;
	public virtual void Start() {
	textureNormal=(Texture2D)this.guiTexture.texture;
	}
	
	public virtual void OnMouseUp() {
	this.guiTexture.texture=textureNormal;
	Application.LoadLevel("FirstScreen");		
	}

	public virtual void OnMouseDown() {
		AudioController.audioControlling.ControllingAudio(3);

	this.guiTexture.texture=textureGlow;
	}
}
