/*
 * Destroys every bullet-tagged object that enters this trigger.
 */
using UnityEngine;

public class HitBulletCar : MonoBehaviour {
	public virtual void OnTriggerEnter(Collider hit){
		if(hit.gameObject.tag=="bullet"){
			Destroy(hit.gameObject);
		}	
	}
}
