/*
 * Tags the bullet prefab in Start so trigger scripts can recognise it. After a level ends, it
 * shows the end-of-level buttons two seconds later, choosing the set by the passed result.
 */
using UnityEngine;
using System.Collections;

public class HomeNextButtonsEnabling : MonoBehaviour {
	public AdjustGUI AdjustGUI;

	public GUITexture HomeGUI;
	public GUITexture NextGUI;
	public GUITexture RetryGUI;
	public GUITexture Restart;
	public Transform bulletPrefab;
	public bool FeedBackFlag;
	public virtual void Start () {
		bulletPrefab.tag="bullet";	
	}
	public virtual IEnumerator EnablingButtons(bool FeedBackFlag){
		
		if(FeedBackFlag==true){
			yield return new WaitForSeconds(2);
		AudioController.audioControlling.ControllingAudio(2);
		HomeGUI.enabled=true;
		NextGUI.enabled=true;
		Restart.enabled=true;
			// Stores 0 under the key for the next level number, e.g. LevelSelection 2 writes
			// Level-3.
			PlayerPrefs.SetInt("Level-"+(MissionStringSelection.LevelSelection+1),0);
		}
			else if(FeedBackFlag==false){	
				yield return new WaitForSeconds(2);
		AudioController.audioControlling.ControllingAudio(2);
		HomeGUI.enabled=true;
			Rect retryInset=RetryGUI.pixelInset;
			retryInset.x=410*AdjustGUI.wmult;
			RetryGUI.pixelInset=retryInset;
			RetryGUI.enabled=true;
			NextGUI.enabled=false;
		}
}
}
