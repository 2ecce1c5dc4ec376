/*
 * Fails the level when a ChangeFOV-tagged collider arrives while the movingCarHighway script's
 * RightCarBlasted is false. It shows the failure texture and texts, freezes StopCar and starts the
 * buttons with a false result.
 */
using UnityEngine;

public class LevelIncompleteLogsTruck : MonoBehaviour {
	public GUITexture levelIncompleteTexture;
	public movingCarHighway movingCarScript;
	public GameObject StopCar;	

	public EnablingGUITextsReason EnablingGUITextsReason; 
	public EnablingGUITextsReason ReasonForKilledGUIText;
	public HomeNextButtonsEnabling HomeNextButtonsEnabling;

	string MissionFail;
	
	public virtual void Start(){
	MissionFail = ConstantStrings.Mission_Failed;
}
	
	public virtual void OnTriggerEnter(Collider hit){ 
		if(hit.gameObject.tag=="ChangeFOV" && movingCarScript.RightCarBlasted==false)
		{		
			levelIncompleteTexture.enabled=true; 	
			// Making the rigidbody kinematic stops physics from moving the car any further.
			StopCar.rigidbody.isKinematic=true;			
			this.EnablingGUITextsReason.GettingGUITextParameter(MissionFail);
			ReasonForKilledGUIText.GettingGUITextParameter(ConstantStrings.Mission_Target_Escaped);
			StartCoroutine(this.HomeNextButtonsEnabling.EnablingButtons(false));			
		}
	}
}
