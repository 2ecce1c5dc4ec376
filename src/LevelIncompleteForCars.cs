/*
 * Fails the level when a ChangeFOV-tagged collider enters this trigger while the movingCar
 * script's RightCarBlasted is false. It shows the failure texture and texts, freezes StopCar and
 * starts the buttons with a false result.
 */
using UnityEngine;

public class LevelIncompleteForCars : MonoBehaviour {
	public GUITexture levelIncompleteTexture;
	public movingCar movingCarScript;
	public GameObject StopCar;	
	
	public EnablingGUITextsReason EnablingGUITextsReason; 
	public EnablingGUITextsReason ReasonForKilledGUIText;
	public HomeNextButtonsEnabling HomeNextButtonsEnabling;
	
	string MissionFailed;
	
	public virtual void Start(){
	MissionFailed = ConstantStrings.Mission_Failed;
}
	
	public virtual void OnTriggerEnter(Collider hit){ 
		// If the right car was already blasted, the entry is ignored here.
		if(hit.gameObject.tag=="ChangeFOV" && movingCarScript.RightCarBlasted==false)
		{		
			levelIncompleteTexture.enabled=true; 	
			StopCar.rigidbody.isKinematic=true;			
			this.EnablingGUITextsReason.GettingGUITextParameter(MissionFailed);
			ReasonForKilledGUIText.GettingGUITextParameter(ConstantStrings.Mission_Target_Escaped);
			StartCoroutine(this.HomeNextButtonsEnabling.EnablingButtons(false));			
		}
	}
}
