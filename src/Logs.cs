/*
 * Drops a load of logs on the first bullet hit: the bullet is destroyed, RotateCube is moved, the
 * four ropes are deactivated, sound 7 plays, and both logs are pushed left.
 */
using UnityEngine;

public class Logs : MonoBehaviour {
	
		
	public GameObject rope1;

	public GameObject rope2;

	public GameObject rope3;

	public GameObject rope4;
	
	public Transform log;
	public Transform log2;
	
	public Transform RotateCube;
	public bool OneShot;

	public Logs() {
OneShot=true;
}

	public virtual void OnTriggerEnter(Collider hit) {
		if(hit.gameObject.tag=="bullet"&& OneShot==true)
		{
			// Cleared first so later bullets pass through without repeating the release.
			OneShot=false;
			Destroy(hit.gameObject);
			print("Iam in log");
			Vector3 cubePosition=RotateCube.transform.position;
			cubePosition.z= -50;
			RotateCube.transform.position=cubePosition;			
			rope1.SetActive(false);
			rope2.SetActive(false);
			rope3.SetActive(false);
			rope4.SetActive(false);
		  	AudioController.audioControlling.ControllingAudio(7);	
			log.rigidbody.AddForce (Vector3.left*6000);
			log2.rigidbody.AddForce (Vector3.left*7000);
		}
	}
}
