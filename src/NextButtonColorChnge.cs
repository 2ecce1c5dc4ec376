/*
 * Sets the textures of the previous and next target buttons after each frame's updates. It uses
 * the target index held by the next button's script and the static flags set by other scripts.
 */
using UnityEngine;

public class NextButtonColorChnge : MonoBehaviour {
	public PreviousTargetButton PreviousTargetButtonScript;
	public Texture2D TextureNormal;
	public Texture2D EndTextureNormal;	
	
	public virtual void Start() {
	if(PreviousTargetButtonScript.NextTargetButtonScript.TargetedPerson<=0){
		PreviousTargetButtonScript.guiTexture.texture=PreviousTargetButtonScript.textureGlow;
		}			
	}
		
	public virtual void LateUpdate() {
		if(OnEnterChangeFOV.NextColorFlag==true){
			if(PreviousTargetButtonScript.NextTargetButtonScript.TargetedPerson<=0){
				PreviousTargetButtonScript.guiTexture.texture=PreviousTargetButtonScript.textureGlow;
			}
		
			// With three targets, index 2 gives the next button its glow texture, while index 0 or
			// 1 gives it EndTextureNormal.
			if(PreviousTargetButtonScript.NextTargetButtonScript.TargetedPerson==PreviousTargetButtonScript.NextTargetButtonScript.PersonTargets.Length-1){
				PreviousTargetButtonScript.NextTargetButtonScript.guiTexture.texture=PreviousTargetButtonScript.NextTargetButtonScript.textureGlow;
			}
			else if(PreviousTargetButtonScript.NextTargetButtonScript.TargetedPerson<PreviousTargetButtonScript.NextTargetButtonScript.PersonTargets.Length){
				PreviousTargetButtonScript.NextTargetButtonScript.guiTexture.texture=EndTextureNormal;
				print("Iam in");
					}
			// Checked after the index test, so a press on the next button overrides the previous
			// button's glow set above in the same frame.
			if(NextTargetButton.NextFlag==true){
			PreviousTargetButtonScript.guiTexture.texture=TextureNormal;
			}
		}	
	if(SmoothLookAtTarget.comeOutFlag==true){
			if(PreviousTargetButtonScript.NextTargetButtonScript.TargetedPerson<=0){
				PreviousTargetButtonScript.guiTexture.texture=PreviousTargetButtonScript.textureGlow;
			}
			else if(NextTargetButton.NextFlag==true){
			PreviousTargetButtonScript.guiTexture.texture=TextureNormal;
			}
		}
	}
}
