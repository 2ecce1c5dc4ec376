using UnityEngine;

public class AdjustGUI : MonoBehaviour {
	// The scripts' pixel offsets are laid out for an 800 x 480 screen; these scale them to this one.
	public float wmult;
	public float hmult;
	public virtual void Awake() {
		wmult=Screen.width/800f;
		hmult=Screen.height/480f;
	}
}
