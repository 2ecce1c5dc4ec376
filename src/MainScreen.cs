/*
 * Shows this screen for one second, then loads FirstScreen.
 */
using UnityEngine;
using System.Collections;

public class MainScreen : MonoBehaviour {
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(1);
		Application.LoadLevel("FirstScreen");
	}
}
