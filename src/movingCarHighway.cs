/*
 * Holds one public flag, RightCarBlasted, on a script type of its own.
 */
using UnityEngine;

public class movingCarHighway : MonoBehaviour {
	public bool RightCarBlasted;
}
