/*
 * Decides the level result when a ChangeFOV-tagged collider enters this trigger. If either flag on
 * the Patrolling script is set, it shows the failure texture and texts; otherwise it shows the
 * success texture, plays sound 5 and shows the complete reason. Both paths freeze StopCar and
 * start the button coroutine with the matching result.
 */
using UnityEngine;

public class LevelCompleteForBlasting : MonoBehaviour {
	public Patrolling OnParticleCollisionScript;

	public GUITexture levelCompleteTexture;
	public GUITexture levelInCompleteTexture;	
	public GameObject StopCar;
	
	public EnablingGUITextsReason ReasonForKilledGUIText; 
	public EnablingGUITextsReason EnablingGUITextsReason; 
	public HomeNextButtonsEnabling HomeNextButtonsEnabling;

	string MissionComplete;
	string MissionFail;
	
	public virtual void Start(){
	MissionComplete = ConstantStrings.Mission_Accomplished;
	MissionFail = ConstantStrings.Mission_Failed;
	}
	
	public virtual void OnTriggerEnter(Collider hit){ 
	if(hit.gameObject.tag=="ChangeFOV")
		{		
			// Either flag alone fails the level; success needs both to be false.
			if(OnParticleCollisionScript.FlagForLevelLexture==true || OnParticleCollisionScript.checkingBlast==true){
			
				levelInCompleteTexture.enabled=true;				
				StopCar.rigidbody.isKinematic=true;			
				this.EnablingGUITextsReason.GettingGUITextParameter(MissionFail);
				ReasonForKilledGUIText.GettingGUITextParameter(ConstantStrings.Mission_Target_Escaped);
				StartCoroutine(this.HomeNextButtonsEnabling.EnablingButtons(false));			
			}
		
		else{
		levelCompleteTexture.enabled=true; 	
	  	AudioController.audioControlling.ControllingAudio(5);	
		StopCar.rigidbody.isKinematic=true;		
		this.EnablingGUITextsReason.GettingGUITextParameter(MissionComplete);
		// This reason is read from StaticVariables when the trigger fires, not cached in Start.
		ReasonForKilledGUIText.GettingGUITextParameter(StaticVariables.Mission_Complete_Reason);
		StartCoroutine(this.HomeNextButtonsEnabling.EnablingButtons(true));			}	
	}
	}
}
