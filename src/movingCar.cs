/*
 * Holds one public flag, RightCarBlasted, for other scripts to set or read.
 */
using UnityEngine;

public class movingCar : MonoBehaviour {
	public bool RightCarBlasted;
}
