using UnityEngine;

public class AudioController : MonoBehaviour {
	[System.NonSerialized]
	public static AudioController audioControlling;
	// The callers number the clips from 1, so clip n is element n-1.
	public AudioClip[] audioClips;
	public virtual void Awake() {
		audioControlling=this;
	}

	public virtual void ControllingAudio(int clipNumber) {
		audio.PlayOneShot(audioClips[clipNumber-1]);
	}
}
